/*
 * Backs the checkout page. On initialization it reads the StoreUriName query value and loads that
 * store. The user can then edit or delete cart lines in a grid and submit the cart as a quote
 * request. Cart edits go through the cascaded CartStateProvider and are saved after each change.
 * Submission validates the input, builds a CartQuoteRequest from customer, store and cart data,
 * and shows the returned number. Closing the confirmation resets the cart and reloads the store
 * page.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.JSInterop;
using CustomersdbShared.Models;
using CustomersdbShared.Services;
using Syncfusion.Blazor.Grids;
using Microsoft.Extensions.Primitives;

namespace BranoTro.Client.Pages
{
    public class CheckoutBase : ComponentBase
    {
        // Initialization
        public StringValues StoreUriName;
        /// <summary>
        /// Grid instance that QuantityCountChanged refreshes so edited quantities appear.
        /// </summary>
        public SfGrid<CartItem> Cart_Grid;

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
        public Store Store { get; set; }

        [CascadingParameter]
        public Client.Shared.CartStateProvider CartStateProvider { get; set; }

        public string CustomerName { get; set; }
        public string CustomerEmail { get; set; }
        public string CustomerPhone { get; set; }
        public string CustomerNote { get; set; }
        public string QuoteRequestNumber { get; set; }
        public bool EnableConfirmationViewer { get; set; }
        public bool DisableSubmitButton { get; set; }
        public bool EnableSubmissionErrorViewer { get; set; }

        // Razor Methods

        protected override async Task OnInitializedAsync()
        {
            await base.OnInitializedAsync();

            var uri = NavigationManager.ToAbsoluteUri(NavigationManager.Uri);
            // StoreUriName is a field so it can serve as the out target; for ?StoreUriName=acme it
            // holds "acme", and if the key is absent it is left as an empty StringValues, which is
            // still passed to the lookup below.
            Microsoft.AspNetCore.WebUtilities.QueryHelpers.ParseQuery(uri.Query).TryGetValue("StoreUriName", out StoreUriName);
            // Store must be loaded before SubmitCartForQuote, BackToStore or
            // CloseConfirmationViewer, since each of them reads it.
            Store = await StoreService.GetStoreWithChild(StoreUriName);
        }

        // Grid Methods
        public async Task Cart_GridOnActionBegin(ActionEventArgs<CartItem> args)
        {
            // Only deletes are handled: the row is removed from the shared cart and saved, and
            // other grid actions pass through untouched.
            if (args.RequestType == Syncfusion.Blazor.Grids.Action.Delete)
            {
                CartStateProvider.ShoppingCart.Items.Remove(args.Data);
                await CartStateProvider.SaveChangesAsync();
            }
        }

        // Form Methods
        public async Task QuantityCountChanged(ChangeEventArgs e, CartItem item)
        {
            // Copies the quantity onto the first cart item with the same GlobalId, saves, then
            // refreshes the grid; if no item matches, indexing the empty list throws before
            // anything is saved.
            CartStateProvider.ShoppingCart.Items.Where(a => a.GlobalId == item.GlobalId).ToList()[0].Quantity = item.Quantity;
            await CartStateProvider.SaveChangesAsync();
            Cart_Grid.Refresh();
        }

        public async Task SubmitCartForQuote()
        {
            // Name is checked before email, so only one error message shows at a time, and both
            // failure branches re-enable the submit button.
            if(CustomersdbShared.Helpers.StringHelper.GetValue(CustomerName) == "")
            {
                DisableSubmitButton = false;
                SubmissionErrorMessage = "Requestor Name field is required.";
                EnableSubmissionErrorViewer = true;
            }
            else if (!CustomersdbShared.Helpers.StringHelper.ValidateEmail(CustomerEmail))
            {
                DisableSubmitButton = false;
                SubmissionErrorMessage = "Requestor Email field is required or the email input is incorrect.";
                EnableSubmissionErrorViewer = true;
            }
            else
            {
                // Set before the awaited request and not cleared on success, so the button stays
                // disabled once a quote is sent.
                DisableSubmitButton = true;
                var cart = CartStateProvider.ShoppingCart;

                CartQuoteRequest quoteRequest = new CartQuoteRequest();
                quoteRequest.OrganizationId = cart.OrganizationId;
                quoteRequest.RequestDate = CustomersdbShared.Helpers.DateHelper.GetLocalTime("PST");
                quoteRequest.CustomerName = CustomerName;
                quoteRequest.CustomerEmail = CustomerEmail;
                quoteRequest.CustomerPhone = CustomerPhone;
                quoteRequest.CustomerNote = CustomerNote;
                quoteRequest.MerchantName = Store.Name;
                quoteRequest.MerchantAddressLine1 = Store.PhysicalAddress;
                // Joins city, state and postal code, so Salem, OR and 97301 become "Salem, OR
                // 97301".
                quoteRequest.MerchantAddressLine2 = Store.PhysicalCity + ", " + Store.PhysicalStateCode + " " + Store.PhysicalPostalCode;
                quoteRequest.MerchantEmail = Store.PhysicalEmail;
                quoteRequest.MerchantPhone = Store.PhysicalPhoneNumber;
                foreach (var item in cart.Items)
                {
                    CartQuoteRequestItem quoteRequestItem = new CartQuoteRequestItem();
                    quoteRequestItem.ProductId = item.Product.ItemId;
                    quoteRequestItem.Name = item.Product.Name;
                    quoteRequestItem.Sku = item.Product.Sku;
                    quoteRequestItem.Code = item.Product.Code;
                    quoteRequestItem.GlobalId = item.Product.GlobalId;
                    // Unit price comes from the sale price, while ItemTotal is copied from the
                    // cart line rather than recomputed here.
                    quoteRequestItem.PricePerUnit = Convert.ToDecimal(item.Product.PricePerUnitSale);
                    quoteRequestItem.Quantity = item.Quantity;
                    quoteRequestItem.ItemTotal = item.ItemTotal;

                    quoteRequest.Items.Add(quoteRequestItem);
                }
                var response = await StoreService.RequestQuote(quoteRequest);
                QuoteRequestNumber = response.QuoteRequestNumber.ToString();
                EnableConfirmationViewer = true;
            }
            
        }

        public void BackToStore()
        {
            // Passing true forces a full page load of the store's path.
            NavigationManager.NavigateTo($"/{Store.StoreUriName}", true);
        }

        public async Task CloseConfirmationViewer()
        {
            // The cart is cleared only here, after a confirmed submission, before leaving the
            // page.
            await CartStateProvider.ResetCart();
            NavigationManager.NavigateTo($"/{Store.StoreUriName}", true);
        }

        public async Task CloseSubmissionErrorViewer()
        {
            EnableSubmissionErrorViewer = false;
        }

        public string SubmissionErrorMessage { get; set; } = "";
    }
}
