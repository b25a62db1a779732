namespace CustomersdbShared.Models
{
    public class CartQuoteRequestItem
    {
        public int ProductId { get; set; }
        public string? GlobalId { get; set; }
        public string? Name { get; set; }
        public string? Code { get; set; }
        public string? Sku { get; set; }
        public decimal PricePerUnit { get; set; }
        public int Quantity { get; set; }
        public decimal ItemTotal { get; set; }
    }
}
