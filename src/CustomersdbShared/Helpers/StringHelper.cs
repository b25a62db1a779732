using System.Text.RegularExpressions;

namespace CustomersdbShared.Helpers
{
    public static class StringHelper
    {
        public static string GetValue(string? value)
        {
            return value ?? "";
        }

        /// <summary>Whether value is an email address: one @, no spaces, a dot in the domain.</summary>
        public static bool ValidateEmail(string? value)
        {
            return value != null && Regex.IsMatch(value, @"^[^@\s]+@[^@\s]+\.[^@\s]+$");
        }
    }
}
