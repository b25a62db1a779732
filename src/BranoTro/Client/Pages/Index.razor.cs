/*
 * Backs the store index page with injected services, a StoreId route parameter, and a store list
 * and current store received as named cascading values; initialization only runs the base
 * implementation.
 */
using CustomersdbShared.Models;
using CustomersdbShared.Services;
using Microsoft.AspNetCore.Components;
using Microsoft.JSInterop;

namespace BranoTro.Client.Pages
{
    public class IndexBase : ComponentBase
    {
        // Services Injection
        [Inject]
        public IJSRuntime jsRuntime { get; set; }

        [Inject]
        public IStoreService StoreService { get; set; }

        [Inject]
        public IConfiguration Configuration { get; set; }

        [Inject]
        public NavigationManager? NavigationManager { get; set; }

        // Variable Declarations
        [Parameter]
        public string StoreId { get; set; }

        /// <summary>
        /// The Name must match the name given to the cascading value for this property to be
        /// filled.
        /// </summary>
        [CascadingParameter(Name = "StoreList")]
        public IEnumerable<Store> StoreList { get; set; }

        [CascadingParameter(Name = "Store")]
        public Store Store { get; set; }

        // Razor Methods

        protected override async Task OnInitializedAsync()
        {
            await base.OnInitializedAsync();
        }
    }
}
