using System.Net.Http.Json;
using CustomersdbShared.Models;

namespace CustomersdbShared.Services
{
    /// <summary>The app API at the client's own origin.</summary>
    public class AppService : IAppService
    {
        private readonly HttpClient httpClient;

        public AppService(HttpClient httpClient)
        {
            this.httpClient = httpClient;
        }

        public async Task InsertAppVisitorLog(AppVisitorLog appVisitorLog)
        {
            (await httpClient.PostAsJsonAsync("api/appvisitorlogs", appVisitorLog)).EnsureSuccessStatusCode();
        }
    }
}
