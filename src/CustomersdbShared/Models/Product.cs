namespace CustomersdbShared.Models
{
    public class Product
    {
        public int ItemId { get; set; }
        public string? GlobalId { get; set; }
        public int OrganizationId { get; set; }
        public string? Name { get; set; }
        public string? Code { get; set; }
        public string? Sku { get; set; }
        public string? ProductType { get; set; }
        public string? Description { get; set; }
        public string? Brand { get; set; }
        public string? Supplier { get; set; }
        public string? Author { get; set; }
        public string? Tags { get; set; }
        public decimal? PricePerUnitSale { get; set; }
        public bool? IsInventory { get; set; }
        public int? InventoryCount { get; set; }
        public int? SortOrder { get; set; }
        public string? ProfilePhotoUrl { get; set; }
        public string? ProfilePhotoUrlM { get; set; }
        public string? ProfilePhotoUrlS { get; set; }
    }
}
