namespace CustomersdbShared.Models
{
    /// <summary>The geolocation service's answer; the names are its JSON field names.</summary>
    public class IPAddressGeolocation
    {
        public string? city { get; set; }
        public string? region { get; set; }
        public string? country_code_iso3 { get; set; }
        public string? timezone { get; set; }
        public string? utc_offset { get; set; }
        public string? currency { get; set; }
        public string? version { get; set; }
    }
}
