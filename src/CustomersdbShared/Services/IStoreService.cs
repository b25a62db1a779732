using CustomersdbShared.Models;

namespace CustomersdbShared.Services
{
    public interface IStoreService
    {
        Task<IEnumerable<Store>> GetStoreList();
        Task<Store> GetStoreWithChild(string storeUriName);
        Task<IEnumerable<SearchText>> GetProductSearchList(string storeUriName);
        Task<IEnumerable<Product>> GetStoreProductListByCategory(string storeUriName, string categoryGlobalId);
        Task<IEnumerable<Product>> GetStoreProductListBySearch(string storeUriName, string searchText);
        Task InsertAppStoreLog(AppStoreLog appStoreLog);
        Task<CartQuoteRequest> RequestQuote(CartQuoteRequest cartQuoteRequest);
    }
}
