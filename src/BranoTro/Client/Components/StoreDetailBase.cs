/*
 * Drives a single store's page. Initialization fetches search suggestions, builds sorted category
 * and product lists from the Store parameter, drops any cart held for another organization, and
 * records a visit. Category clicks, dropdown changes and searches each replace ProductListFiltered
 * and ProductCategoryDisplayList, fetching products from the store service. The cart lives in the
 * CartStateProvider cascaded from an ancestor, so each change to it is followed by
 * SaveChangesAsync. The Enable flags are plain booleans that the open and close methods set for
 * the markup to read.
 */
using CustomersdbShared.Models;
using CustomersdbShared.Services;
using BranoTro.Client.Shared;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Configuration;
using Microsoft.JSInterop;
using Syncfusion.Blazor.DropDowns;
using Syncfusion.Blazor.Grids;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace BranoTro.Client.Components
{
    public class StoreDetailBase : ComponentBase
    {
        /// <summary>
        /// Cart grid instance that QuantityCountChanged refreshes after a quantity edit.
        /// </summary>
        public SfGrid<CartItem> Cart_Grid;

        [Inject]
        public IConfiguration Configuration { get; set; }

        [Inject]
        public IJSRuntime jsRuntime { get; set; }

        [Inject]
        public IStoreService StoreServices { get; set; }

        [Inject]
        public IInternetService InternetServices { get; set; }

        [Inject]
        public NavigationManager NavigationManager { get; set; }

        [Parameter]
        public Store Store { get; set; }

        [CascadingParameter]
        public CartStateProvider CartStateProvider { get; set; }

        /// <summary>
        /// Starts as an empty string rather than null, so the search methods take their null branch
        /// only if the bound value is set to null.
        /// </summary>
        public string ProductSearchText { get; set; } = "";

        public List<Product> ProductListFiltered { get; set; }

        public List<SearchText> ProductSearchList { get; set; }

        public Product SelectedProduct { get; set; }

        public Boolean EnableProductViewer { get; set; } = false;

        public Boolean EnableLocationViewer { get; set; } = false;

        public Boolean EnableAboutUsViewer { get; set; } = false;

        public Boolean EnableShoppingCartViewer { get; set; } = false;

        public ProductCategory SelectedProductCategory { get; set; }

        public List<ProductCategory> ProductCategoryList { get; set; }

        public List<ProductCategory> ProductCategoryListFiltered { get; set; }

        public List<ProductCategory> ProductCategoryDisplayList { get; set; }

        protected override async Task OnInitializedAsync()
        {
            await base.OnInitializedAsync();

            ProductSearchList = (await StoreServices.GetProductSearchList(Store.StoreUriName)).ToList();


            // Sub-categories are grouped by their parent's order, then by their own. For example,
            // children of parent order 1 with orders 2 and 1, plus a child of parent order 2, come
            // out as (1,1), (1,2), (2,1).
            ProductCategoryListFiltered = Store.ProductCategoryList.Where(a => a.IsTopLevel != true).OrderBy(a => a.ParentSortOrder).ThenBy(a => a.SortOrder).ToList();


            ProductListFiltered = Store.ProductList.OrderBy(a => a.SortOrder).ToList();
            // Top-level categories form the first display list; the category handlers later
            // replace it with one category's children.
            ProductCategoryDisplayList = Store.ProductCategoryList.Where(a => a.IsTopLevel == true).OrderBy(a => a.SortOrder).ToList();

            // The cart holds items for one organization, so a cart left over from another store's
            // organization is emptied on entry.
            if (CartStateProvider.ShoppingCart.OrganizationId != Store.OrganizationId)
            {
                CartStateProvider.ShoppingCart.ResetCart();
            }

            // Awaited last, so initialization finishes only after the visit is logged, and any
            // exception from the logging services propagates out of initialization.
            await LogVisitor();
        }

        /// <summary>
        /// SelectedProductCategory must be set before this runs. Child categories are matched by
        /// ParentId against its CategoryId, while products are fetched by its GlobalId.
        /// </summary>
        public async Task ProductCategoryChanged()
        {
            // Clearing both lists first means any render during the awaited service call sees null
            // rather than the previous category's lists.
            ProductListFiltered = null;
            ProductCategoryDisplayList = null;

            ProductCategoryDisplayList = Store.ProductCategoryList.Where(a => a.ParentId == SelectedProductCategory.CategoryId).OrderBy(a => a.SortOrder).ToList();

            ProductListFiltered = (await StoreServices.GetStoreProductListByCategory(Store.StoreUriName, SelectedProductCategory.GlobalId)).OrderBy(a => a.SortOrder).ToList();
        }

        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            await base.OnAfterRenderAsync(firstRender);
        }

        public async Task ProductCategoryClicked(String ProductCategoryGlobalId)
        {
            ProductListFiltered = null;
            ProductCategoryDisplayList = null;

            // SingleOrDefault throws if more than one category shares the GlobalId.
            var productcategory = Store.ProductCategoryList.SingleOrDefault(a => a.GlobalId == ProductCategoryGlobalId);

            ProductCategoryDisplayList = Store.ProductCategoryList.Where(a => a.ParentId == productcategory.CategoryId).OrderBy(a => a.SortOrder).ToList();

            ProductListFiltered = (await StoreServices.GetStoreProductListByCategory(Store.StoreUriName, productcategory.GlobalId)).OrderBy(a => a.SortOrder).ToList();
        }

        public async Task SearchProduct(MouseEventArgs e)
        {
            ProductListFiltered = null;
            ProductCategoryDisplayList = null;

            // A null search text restores the full product list without sorting it. Any other
            // value, including an empty string, goes to the search service and is sorted by
            // SortOrder.
            if (ProductSearchText == null)
            {
                ProductListFiltered = Store.ProductList.ToList();
            }
            else
            {
                ProductListFiltered = (await StoreServices.GetStoreProductListBySearch(Store.StoreUriName, ProductSearchText)).OrderBy(a => a.SortOrder).ToList();
            }
        }


        /// <summary>
        /// Same flow as SearchProduct but raised by the dropdown. It ignores args and reads
        /// ProductSearchText.
        /// </summary>
        public async Task OnProductTextSearch(ChangeEventArgs<string, SearchText> args)
        {
            ProductListFiltered = null;
            ProductCategoryDisplayList = null;

            if (ProductSearchText == null)
            {
                ProductListFiltered = Store.ProductList.ToList();
            }
            else
            {
                ProductListFiltered = (await StoreServices.GetStoreProductListBySearch(Store.StoreUriName, ProductSearchText)).OrderBy(a => a.SortOrder).ToList();
            }
        }



        public async Task AddToCart(String pGlobalId)
        {
            // Looks only in the currently displayed list, so the product must be on screen when it
            // is added.
            SelectedProduct = ProductListFiltered.SingleOrDefault(a => a.GlobalId == pGlobalId);

            // Adding a product from another organization empties the cart first, keeping every
            // item within one organization.
            if (CartStateProvider.ShoppingCart.OrganizationId != SelectedProduct.OrganizationId)
            {
                CartStateProvider.ShoppingCart.ResetCart();
            }

            List<CartItem> CartItems = CartStateProvider.ShoppingCart.Items.Where(a => a.GlobalId == SelectedProduct.GlobalId).ToList();

            // A product already in the cart is not added twice. For example, adding the same
            // product twice leaves one line with Quantity 2 at the sale price captured on the
            // first add.
            if (CartItems.Count() == 0)
            {
                var CartItem = new CartItem
                {
                    Product = SelectedProduct,
                    Quantity = 1,
                    PricePerUnit = Convert.ToDecimal(SelectedProduct.PricePerUnitSale)
                };

                CartStateProvider.ShoppingCart.Items.Add(CartItem);

            }
            else
            {
                CartItems[0].Quantity = CartItems[0].Quantity + 1;
            }

            // Stamping the store's organization lets the next initialization on this store keep
            // the cart instead of resetting it.
            CartStateProvider.ShoppingCart.OrganizationId = Store.OrganizationId;


            await CartStateProvider.SaveChangesAsync();

            EnableShoppingCartViewer = true;

        }

        /// <summary>
        /// Only delete requests are handled; other grid actions pass through without touching the
        /// cart.
        /// </summary>
        public async Task Cart_GridOnActionBegin(ActionEventArgs<CartItem> args)
        {
            if (args.RequestType == Syncfusion.Blazor.Grids.Action.Delete)
            {
                CartStateProvider.ShoppingCart.Items.Remove(args.Data);
                await CartStateProvider.SaveChangesAsync();
            }
        }

        public async Task QuantityCountChanged(ChangeEventArgs e, CartItem item)
        {
            // Copies the edited quantity onto the first cart item with the same GlobalId.
            // ToList()[0] throws if no cart item matches.
            CartStateProvider.ShoppingCart.Items.Where(a => a.GlobalId == item.GlobalId).ToList()[0].Quantity = item.Quantity;
            await CartStateProvider.SaveChangesAsync();
            // The grid is refreshed after saving so it shows the persisted quantity.
            await Cart_Grid.Refresh();
        }

        public void Checkout()
        {
            // Navigates within the app without a full reload, passing the store's URI name in the
            // query string.
            NavigationManager.NavigateTo("/Checkout?StoreUriName=" + Store.StoreUriName, false, false);
        }

        public void OpenProductViewer(String pGlobalId)
        {
            SelectedProduct = ProductListFiltered.Where(a => a.GlobalId == pGlobalId).FirstOrDefault();
            EnableProductViewer = true;
        }

        public void GoToHome()
        {
            // forceLoad true reloads the page from the server, so this component's state is
            // rebuilt from scratch.
            NavigationManager.NavigateTo("/" + Store.StoreUriName, true);
        }

        public void CloseProductViewer()
        {
            EnableProductViewer = false;
        }

        public void OpenLocationViewer()
        {
            EnableLocationViewer = true;
        }

        public void CloseLocationViewer()
        {
            EnableLocationViewer = false;
        }

        public void OpenAboutUsViewer()
        {
            EnableAboutUsViewer = true;
        }

        public void CloseAboutUsViewer()
        {
            EnableAboutUsViewer = false;
        }

        public void OpenShoppingCartViewer()
        {
            EnableShoppingCartViewer = true;
        }

        public void CloseShoppingCartViewer()
        {
            EnableShoppingCartViewer = false;
        }

        public async Task LogVisitor()
        {
            IPAddress ipAddress = new IPAddress();
            IPAddressGeolocation geolocation = new IPAddressGeolocation();

            ipAddress = await InternetServices.GetUserIPAsync();
            // The lookup needs the IP, so the two service calls must run in this order.
            geolocation = await InternetServices.GetLocationAsync(ipAddress.IP);

            var AppStoreLog = new AppStoreLog();

            AppStoreLog.Uri = NavigationManager.Uri;
            AppStoreLog.Domain = CustomersdbShared.Helpers.UriHelper.GetDomain(NavigationManager.BaseUri);
            // The store name is derived from the current URI relative to the base URI, in addition
            // to the Store parameter's organization id stored below.
            AppStoreLog.StoreUriName = CustomersdbShared.Helpers.UriHelper.GetStoreUriName(NavigationManager.BaseUri, NavigationManager.Uri);
            AppStoreLog.AppVersion = Configuration["AppVersion"];

            AppStoreLog.UserOrgId = Store.OrganizationId;
            AppStoreLog.IP = ipAddress.IP;
            AppStoreLog.City = geolocation.city;
            AppStoreLog.Region = geolocation.region;
            AppStoreLog.CountryCode = geolocation.country_code_iso3;
            AppStoreLog.TimeZone = geolocation.timezone;
            AppStoreLog.UTCOffset = geolocation.utc_offset;
            AppStoreLog.Currency = geolocation.currency;

            AppStoreLog.IPVersion = geolocation.version;

            await StoreServices.InsertAppStoreLog(AppStoreLog);

        }


    }
}
