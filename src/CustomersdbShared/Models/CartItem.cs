namespace CustomersdbShared.Models
{
    public class CartItem
    {
        public Product Product { get; set; } = new Product();
        public int Quantity { get; set; }
        public decimal PricePerUnit { get; set; }
        public string? GlobalId => Product.GlobalId;
        public string? Name => Product.Name;
        public string? Code => Product.Code;
        public string? Sku => Product.Sku;
        public decimal ItemTotal => PricePerUnit * Quantity;
    }
}
