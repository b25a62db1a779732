/*
 * Keeps the shopping cart in browser local storage under one key for a layout that wraps child
 * content. Each parameter set reloads the cart, swaps a missing, empty or expired one for a new
 * Cart, and stamps the access time. Changes persist only when SaveChangesAsync or ResetCart writes
 * them back.
 */
using CustomersdbShared.Models;
using Blazored.LocalStorage;
using Microsoft.AspNetCore.Components;

namespace BranoTro.Client.Shared
{
    public class CartStateProviderBase : LayoutComponentBase
    {
        [Inject] public ILocalStorageService localStorage { get; set; }
        [Parameter] public RenderFragment ChildContent { get; set; }

        public Cart ShoppingCart { get; set; }

        /// <summary>
        /// Set only after the load finishes, so markup can wait before reading ShoppingCart.
        /// </summary>
        public bool hasLoaded = false;

        protected override async Task OnParametersSetAsync()
        {
            ShoppingCart = await localStorage.GetItemAsync<Cart>("MyShoppingCart");

            if (ShoppingCart == null || ShoppingCart.Items.Count == 0)
                ShoppingCart = new Cart();
            else if (DateTime.Now > ShoppingCart.LastAccessed.AddSeconds(ShoppingCart.TimeToLiveInSeconds))
                ShoppingCart = new Cart();

            // This stamp lives only in memory until a save writes it.
            ShoppingCart.LastAccessed = DateTime.Now;

            hasLoaded = true;
        }

        public async Task SaveChangesAsync()
        {
            ShoppingCart.LastAccessed = DateTime.Now;
            await localStorage.SetItemAsync("MyShoppingCart", ShoppingCart);
        }

        public async Task ResetCart()
        {
            ShoppingCart = new Cart();
            ShoppingCart.LastAccessed = DateTime.Now;
            await localStorage.SetItemAsync("MyShoppingCart", ShoppingCart);
        }
    }
}
