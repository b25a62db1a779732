using System.Net.Http.Json;
using CustomersdbShared.Models;

namespace CustomersdbShared.Services
{
    /// <summary>The store API at the client's own origin.</summary>
    public class StoreService : IStoreService
    {
        private readonly HttpClient httpClient;

        public StoreService(HttpClient httpClient)
        {
            this.httpClient = httpClient;
        }

        public async Task<IEnumerable<Store>> GetStoreList()
        {
            return (await httpClient.GetFromJsonAsync<IEnumerable<Store>>("api/stores"))!;
        }

        public async Task<Store> GetStoreWithChild(string storeUriName)
        {
            return (await httpClient.GetFromJsonAsync<Store>($"api/stores/{Uri.EscapeDataString(storeUriName)}"))!;
        }

        public async Task<IEnumerable<SearchText>> GetProductSearchList(string storeUriName)
        {
            return (await httpClient.GetFromJsonAsync<IEnumerable<SearchText>>($"api/stores/{Uri.EscapeDataString(storeUriName)}/searchtexts"))!;
        }

        public async Task<IEnumerable<Product>> GetStoreProductListByCategory(string storeUriName, string categoryGlobalId)
        {
            return (await httpClient.GetFromJsonAsync<IEnumerable<Product>>($"api/stores/{Uri.EscapeDataString(storeUriName)}/categories/{Uri.EscapeDataString(categoryGlobalId)}/products"))!;
        }

        public async Task<IEnumerable<Product>> GetStoreProductListBySearch(string storeUriName, string searchText)
        {
            return (await httpClient.GetFromJsonAsync<IEnumerable<Product>>($"api/stores/{Uri.EscapeDataString(storeUriName)}/products?search={Uri.EscapeDataString(searchText)}"))!;
        }

        public async Task InsertAppStoreLog(AppStoreLog appStoreLog)
        {
            (await httpClient.PostAsJsonAsync("api/appstorelogs", appStoreLog)).EnsureSuccessStatusCode();
        }

        public async Task<CartQuoteRequest> RequestQuote(CartQuoteRequest cartQuoteRequest)
        {
            var response = await httpClient.PostAsJsonAsync("api/quoterequests", cartQuoteRequest);
            response.EnsureSuccessStatusCode();
            return (await response.Content.ReadFromJsonAsync<CartQuoteRequest>())!;
        }
    }
}
