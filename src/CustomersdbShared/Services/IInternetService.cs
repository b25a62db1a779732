using CustomersdbShared.Models;

namespace CustomersdbShared.Services
{
    public interface IInternetService
    {
        Task<IPAddress> GetUserIPAsync();
        Task<IPAddressGeolocation> GetLocationAsync(string ip);
    }
}
