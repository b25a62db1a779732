// Stand-in for the storefront's backend: the stores, products and address ranges read from
// Data/stores.json, and the visit logs and quote requests it is sent, kept in memory.
using System.Text.Json;
using CustomersdbShared.Models;

namespace StoreApi
{
    public class StoreData
    {
        public List<StubStore> Stores { get; set; } = new List<StubStore>();
        public List<AddressRange> AddressRanges { get; set; } = new List<AddressRange>();
        public List<AppStoreLog> StoreLogs { get; } = new List<AppStoreLog>();
        public List<AppVisitorLog> VisitorLogs { get; } = new List<AppVisitorLog>();
        public List<CartQuoteRequest> QuoteRequests { get; } = new List<CartQuoteRequest>();

        public static StoreData Load(string path)
        {
            var data = JsonSerializer.Deserialize<StoreData>(File.ReadAllText(path))!;
            data.Stores.ForEach(a => a.ProductList = a.Products.ToList<Product>());
            return data;
        }

        public StubStore? Find(string storeUriName) => Stores.FirstOrDefault(a => a.StoreUriName == storeUriName);

        /// <summary>The store as the client's model has it, with its categories and products or without.</summary>
        public static Store AsStore(Store store, bool withChild)
        {
            var copy = JsonSerializer.Deserialize<Store>(JsonSerializer.Serialize<Store>(store))!;
            if (!withChild)
            {
                copy.ProductCategoryList = null;
                copy.ProductList = null;
            }
            return copy;
        }

        /// <summary>A category's products and those of the categories below it.</summary>
        public IEnumerable<StubProduct> ProductsByCategory(StubStore store, string categoryGlobalId)
        {
            var categories = store.ProductCategoryList!.Where(a => a.GlobalId == categoryGlobalId).Select(a => a.CategoryId).ToList();
            for (var i = 0; i < categories.Count; i++)
            {
                categories.AddRange(store.ProductCategoryList!.Where(a => a.ParentId == categories[i]).Select(a => a.CategoryId));
            }
            return store.Products.Where(a => categories.Contains(a.CategoryId));
        }

        /// <summary>The products whose name, sku, brand, author or tags hold the text, ignoring case.</summary>
        public IEnumerable<StubProduct> ProductsBySearch(StubStore store, string text)
        {
            return store.Products.Where(a => new[] { a.Name, a.Sku, a.Brand, a.Author, a.Tags }.Any(field => field != null && field.Contains(text, StringComparison.OrdinalIgnoreCase)));
        }

        public IPAddressGeolocation Locate(string ip)
        {
            var location = new IPAddressGeolocation();
            if (System.Net.IPAddress.TryParse(ip, out var address))
            {
                var range = AddressRanges.FirstOrDefault(a => System.Net.IPNetwork.Parse(a.Network).Contains(address));
                location.city = range?.city;
                location.region = range?.region;
                location.country_code_iso3 = range?.country_code_iso3;
                location.timezone = range?.timezone;
                location.utc_offset = range?.utc_offset;
                location.currency = range?.currency;
                location.version = address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetworkV6 ? "IPv6" : "IPv4";
            }
            return location;
        }

        public CartQuoteRequest AddQuoteRequest(CartQuoteRequest request)
        {
            lock (QuoteRequests)
            {
                request.QuoteRequestNumber = QuoteRequests.Count + 1;
                QuoteRequests.Add(request);
            }
            return request;
        }
    }

    public class StubStore : Store
    {
        public List<StubProduct> Products { get; set; } = new List<StubProduct>();
    }

    public class StubProduct : Product
    {
        public int CategoryId { get; set; }
    }

    public class AddressRange : IPAddressGeolocation
    {
        public string Network { get; set; } = "";
    }
}
