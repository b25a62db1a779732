namespace CustomersdbShared.Models
{
    public class ProductCategory
    {
        public int CategoryId { get; set; }
        public string? GlobalId { get; set; }
        public string? CategoryName { get; set; }
        public string? Description { get; set; }
        public bool? IsTopLevel { get; set; }
        public int? ParentId { get; set; }
        public string? ParentName { get; set; }
        public int? ParentSortOrder { get; set; }
        public int? SortOrder { get; set; }
        public string? DefaultPhotoUrlM { get; set; }
    }
}
