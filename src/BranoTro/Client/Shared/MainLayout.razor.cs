/*
 * Reads the app name and version from configuration and works out which store the current address
 * belongs to. It first matches the base URI's domain against each store's domain name. Failing
 * that, it matches a store URI name taken from the base and current URIs. Any match is replaced by
 * the store that GetStoreWithChild returns, and Store stays null when neither lookup matches.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.JSInterop;
using CustomersdbShared.Models;
using CustomersdbShared.Services;
using Microsoft.Extensions.Configuration;
using CustomersdbShared.Helpers;

namespace BranoTro.Client.Shared
{
    public class MainLayoutBase : LayoutComponentBase
    {
        [Inject] public IJSRuntime jsRuntime { get; set; }
        [Inject] public IStoreService StoreService { get; set; }
        [Inject] public IConfiguration Configuration { get; set; }
        [Inject] public NavigationManager NavigationManager { get; set; }
        public IEnumerable<Store>? StoreList { get; set; }
        public Store? Store { get; set; }
        public string AppName { get; set; }
        public string AppVersion { get; set; }

        protected override async Task OnInitializedAsync()
        {
            await base.OnInitializedAsync();

            AppName = Configuration["AppName"];
            AppVersion = Configuration["AppVersion"];
            // ToList materializes the result, so the two lookups below do not enumerate the
            // service result again.
            StoreList = (await StoreService.GetStoreList()).ToList();
            Store = StoreList.Where(a => a.StoreDomainName == UriHelper.GetDomain(NavigationManager.BaseUri)).FirstOrDefault();

            // The list entry is swapped for the store that GetStoreWithChild returns for its
            // StoreUriName.
            if (Store != null) Store = await StoreService.GetStoreWithChild(Store.StoreUriName);
            else
            {
                // Runs only when no domain matched and uses the path-based store name as a
                // fallback.
                Store = StoreList.Where(a => a.StoreUriName == UriHelper.GetStoreUriName(NavigationManager.BaseUri, NavigationManager.Uri)).FirstOrDefault();
                if (Store != null) Store = await StoreService.GetStoreWithChild(Store.StoreUriName);
            }
        }

        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            await base.OnAfterRenderAsync(firstRender);
        }
    }
}
