namespace CustomersdbShared.Models
{
    public class AppVisitorLog
    {
        public string? Uri { get; set; }
        public string? Domain { get; set; }
        public string? AppName { get; set; }
        public string? AppVersion { get; set; }
        public string? IP { get; set; }
        public string? IPVersion { get; set; }
        public string? City { get; set; }
        public string? Region { get; set; }
        public string? CountryCode { get; set; }
        public string? TimeZone { get; set; }
        public string? UTCOffset { get; set; }
        public string? Currency { get; set; }
    }
}
