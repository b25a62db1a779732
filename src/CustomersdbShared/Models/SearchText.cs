namespace CustomersdbShared.Models
{
    public class SearchText
    {
        public string? SearchTextName { get; set; }
    }
}
