namespace CustomersdbShared.Models
{
    public class Store
    {
        public int OrganizationId { get; set; }
        public string? Name { get; set; }
        public string? StoreUriName { get; set; }
        public string? StoreDomainName { get; set; }
        public string? StoreCategory { get; set; }
        public string? StoreDescription { get; set; }
        public bool? StoreIsHidePrice { get; set; }
        public int? StoreTransactionTypeId { get; set; }
        public string? PhotoUrlM { get; set; }
        public string? PhysicalAddress { get; set; }
        public string? PhysicalCity { get; set; }
        public string? PhysicalStateCode { get; set; }
        public string? PhysicalPostalCode { get; set; }
        public string? PhysicalPhoneNumber { get; set; }
        public string? PhysicalEmail { get; set; }
        public double? PhysicalMapLat { get; set; }
        public double? PhysicalMapLng { get; set; }
        public int? PhysicalMapZoom { get; set; }
        public string? FacebookUrl { get; set; }
        public string? InstagramUrl { get; set; }
        public List<ProductCategory>? ProductCategoryList { get; set; }
        public List<Product>? ProductList { get; set; }
    }
}
