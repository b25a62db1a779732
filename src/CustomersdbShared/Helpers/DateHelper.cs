namespace CustomersdbShared.Helpers
{
    public static class DateHelper
    {
        /// <summary>The time now in a zone given by its id, or "PST" for the Pacific zone.</summary>
        public static DateTime GetLocalTime(string timeZone)
        {
            var zone = TimeZoneInfo.FindSystemTimeZoneById(timeZone == "PST" ? "America/Los_Angeles" : timeZone);
            return TimeZoneInfo.ConvertTimeFromUtc(DateTime.UtcNow, zone);
        }
    }
}
