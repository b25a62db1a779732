namespace CustomersdbShared.Models
{
    /// <summary>The IP lookup service's answer: {"ip": "..."}.</summary>
    public class IPAddress
    {
        public string? IP { get; set; }
    }
}
