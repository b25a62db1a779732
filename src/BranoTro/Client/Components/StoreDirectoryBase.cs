/*
 * Lists stores and lets a menu narrow them by category. Initialization copies the StoreList
 * parameter into StoreListFiltered, builds a two-level menu and records a visit. Menu selections
 * rebuild StoreListFiltered from the unfiltered StoreList, so filters never stack. Clicking a
 * store navigates to its page with a full reload.
 */
using CustomersdbShared.Models;
using CustomersdbShared.Services;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.Configuration;
using Microsoft.JSInterop;
using Syncfusion.Blazor.Navigations;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace BranoTro.Client.Components
{
    public class StoreDirectoryBase : ComponentBase
    {
        [Inject]
        public IInternetService InternetServices { get; set; }

        [Inject]
        public IAppService AppServices { get; set; }

        [Inject]
        public IConfiguration Configuration { get; set; }

        [Inject]
        public IJSRuntime jsRuntime { get; set; }

        [Parameter]
        public IEnumerable<Store> StoreList { get; set; }

        public List<Store> StoreListFiltered { get; set; }

        [Inject]
        public NavigationManager NavigationManager { get; set; }

        public List<MenuItem> MenuItems { get; set; }

        protected override async Task OnInitializedAsync()
        {
            await base.OnInitializedAsync();

            // The working copy is what the markup filters, leaving StoreList intact for later menu
            // selections.
            StoreListFiltered = StoreList.ToList();

            // The Ids of the category entries double as filter keys, so each must equal a store's
            // StoreCategory value exactly.
            MenuItems =
            new List<MenuItem>() {
                        new MenuItem { Text = "Featured Stores", Id="Featured Stores" },
                        new MenuItem { Text = "Store Categories", Items = new List<MenuItem>() {
                            new MenuItem { Text = "Bookstores", Id="Bookstores" },
                            new MenuItem { Text = "Restaurants", Id="Restaurants" }
                        }},
                     };

            await LogVisitor();
        }

        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            await base.OnAfterRenderAsync(firstRender);
        }


        protected void MenuItemSelected(MenuEventArgs<MenuItem> e)
        {
            StoreListFiltered = null;

            // An item with an empty Id shows every store.
            if (e.Item.Id == "")
            {
                StoreListFiltered = StoreList.ToList();
                return;
            }
            // "Featured Stores" also shows the full list rather than a subset.
            if (e.Item.Id == "Featured Stores")
            {
                StoreListFiltered = StoreList.ToList();
                return;
            }

            // Any other Id is compared with StoreCategory using case-sensitive string equality.
            // For example, "Bookstores" keeps only stores whose category is exactly "Bookstores".
            StoreListFiltered = StoreList.Where(a => a.StoreCategory == e.Item.Id).ToList();
        }

        public void StoreClicked(String StoreUri)
        {
            // forceLoad true loads the store page from the server instead of routing within the
            // current page.
            NavigationManager.NavigateTo("/" + StoreUri, true);
        }

        /// <summary>
        /// Fetches the visitor's IP, then its geolocation, and writes an app-level visit log.
        /// Unlike the store page's log, it records the app name and no store details.
        /// </summary>
        public async Task LogVisitor()
        {
            IPAddress ipAddress = new IPAddress();
            IPAddressGeolocation geolocation = new IPAddressGeolocation();

            ipAddress = await InternetServices.GetUserIPAsync();
            geolocation = await InternetServices.GetLocationAsync(ipAddress.IP);

            var AppVisitorLog = new AppVisitorLog();

            AppVisitorLog.Uri = NavigationManager.Uri;
            AppVisitorLog.Domain = CustomersdbShared.Helpers.UriHelper.GetDomain(NavigationManager.BaseUri);

            // Both values come from configuration and stay null if the keys are absent.
            AppVisitorLog.AppName = Configuration["AppName"];
            AppVisitorLog.AppVersion = Configuration["AppVersion"];


            AppVisitorLog.IP = ipAddress.IP;
            AppVisitorLog.IPVersion = geolocation.version;
            AppVisitorLog.City = geolocation.city;
            AppVisitorLog.Region = geolocation.region;
            AppVisitorLog.CountryCode = geolocation.country_code_iso3;
            AppVisitorLog.TimeZone = geolocation.timezone;
            AppVisitorLog.UTCOffset = geolocation.utc_offset;
            AppVisitorLog.Currency = geolocation.currency;


            await AppServices.InsertAppVisitorLog(AppVisitorLog);


        }


    }
}
