namespace CustomersdbShared.Helpers
{
    public static class UriHelper
    {
        /// <summary>The host of an address, such as "store.example" for "https://store.example/".</summary>
        public static string GetDomain(string baseUri)
        {
            return new Uri(baseUri).Host;
        }

        /// <summary>
        /// The first path segment of uri below baseUri, without query or fragment: "books" for
        /// "https://store.example/books/x?y=1" under "https://store.example/".
        /// </summary>
        public static string GetStoreUriName(string baseUri, string uri)
        {
            return uri.Substring(baseUri.Length).Split('/', '?', '#')[0];
        }
    }
}
