/*
 * Boots the Blazor WebAssembly client. It registers the Syncfusion license, mounts App and the
 * head outlet, and registers scoped HTTP and store services plus local storage. It then appends
 * in-memory settings to configuration before building and running the host. The layout later reads
 * the AppName and AppVersion keys from those settings.
 */
using Microsoft.AspNetCore.Components.WebAssembly.Hosting;
using Microsoft.AspNetCore.Components.Web;
using Syncfusion.Blazor;
using Syncfusion.Licensing;
using CustomersdbShared.Services;
using Blazored.LocalStorage;

namespace BranoTro.Client
{
    public class Program
    {
        public static async Task Main(string[] args)
        {
            // The license is registered before the host is built, so it is in place before any
            // Syncfusion component renders.
            SyncfusionLicenseProvider.RegisterLicense("YOUR_SYNCFUSION_LICENSE_KEY");

            var builder = WebAssemblyHostBuilder.CreateDefault(args);
            builder.RootComponents.Add<App>("#app");
            builder.RootComponents.Add<HeadOutlet>("head::after");

            builder.Services.AddSyncfusionBlazor();

            builder.Services.AddScoped(sp => new HttpClient { BaseAddress = new Uri(builder.HostEnvironment.BaseAddress) });
            builder.Services.AddScoped<IAppService, AppService>();
            builder.Services.AddScoped<IInternetService, InternetService>();
            builder.Services.AddScoped<IStoreService, StoreService>();
            builder.Services.AddBlazoredLocalStorage();
            // Each named client's base address is the configured relative path resolved against
            // the host address; this runs when the client is first created.
            builder.Services.AddHttpClient("IP", options => { options.BaseAddress = new Uri(new Uri(builder.HostEnvironment.BaseAddress), builder.Configuration["IPLookupUri"]); });
            builder.Services.AddHttpClient("Location", options => { options.BaseAddress = new Uri(new Uri(builder.HostEnvironment.BaseAddress), builder.Configuration["GeolocationUri"]); });

            builder.Services.AddScoped<IInternetService, InternetService>();

            // This source is added last, so its keys override the same keys from earlier
            // configuration sources.
            var config = new Dictionary<string, string>
            {
                {"AppName", "BranoTro"},
                {"AppNameShort", "CDB Store"},
                {"AppUri", "https://store.example"},
                {"AppVersion", "3.1.1"}
            };

            var memoryConfigSource = new Microsoft.Extensions.Configuration.Memory.MemoryConfigurationSource()
            {
                InitialData = config
            };

            builder.Configuration.Add(memoryConfigSource);

            await builder.Build().RunAsync();
        }
    }
}
