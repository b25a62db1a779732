namespace CustomersdbShared.Models
{
    public class CartQuoteRequest
    {
        public int QuoteRequestNumber { get; set; }
        public int OrganizationId { get; set; }
        public DateTime RequestDate { get; set; }
        public string? CustomerName { get; set; }
        public string? CustomerEmail { get; set; }
        public string? CustomerPhone { get; set; }
        public string? CustomerNote { get; set; }
        public string? MerchantName { get; set; }
        public string? MerchantAddressLine1 { get; set; }
        public string? MerchantAddressLine2 { get; set; }
        public string? MerchantEmail { get; set; }
        public string? MerchantPhone { get; set; }
        public List<CartQuoteRequestItem> Items { get; set; } = new List<CartQuoteRequestItem>();
    }
}
