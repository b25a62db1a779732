using Blazored.LocalStorage;
using AngleSharp.Dom;
using Bunit;
using CustomersdbShared.Models;
using CustomersdbShared.Services;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Syncfusion.Blazor;
using StoreApi;

namespace BranoTro.Client.Tests
{
    /// <summary>
    /// A bUnit context whose services are registered as the client's Program registers them, on the
    /// backend stand-in hosted in-process; local storage runs on bUnit's JS interop.
    /// </summary>
    public abstract class StoreTestContext : BunitContext
    {
        protected readonly WebApplicationFactory<global::Program> Backend;

        protected StoreTestContext()
        {
            DefaultWaitTimeout = TimeSpan.FromSeconds(10);
            // The test server has no connection, so the visitor's address is set as loopback.
            Backend = new WebApplicationFactory<global::Program>().WithWebHostBuilder(builder =>
                builder.ConfigureServices(services => services.AddSingleton<IStartupFilter, LoopbackAddress>()));

            Services.AddSyncfusionBlazor();
            Services.AddScoped(sp => Backend.CreateClient());
            Services.AddScoped<IAppService, AppService>();
            Services.AddScoped<IInternetService, InternetService>();
            Services.AddScoped<IStoreService, StoreService>();
            Services.AddBlazoredLocalStorage();
            Services.AddHttpClient("IP", options => options.BaseAddress = new Uri(Backend.Server.BaseAddress, "ip/"))
                .ConfigurePrimaryHttpMessageHandler(() => Backend.Server.CreateHandler());
            Services.AddHttpClient("Location", options => options.BaseAddress = new Uri(Backend.Server.BaseAddress, "location/"))
                .ConfigurePrimaryHttpMessageHandler(() => Backend.Server.CreateHandler());
            Services.AddSingleton<IConfiguration>(new ConfigurationBuilder().AddInMemoryCollection(new Dictionary<string, string?>
            {
                { "AppName", "BranoTro" },
                { "AppVersion", "3.1.1" }
            }).Build());

            JSInterop.SetupVoid("localStorage.setItem", _ => true).SetVoidResult();
            JSInterop.SetupVoid("initGoogleMap", _ => true).SetVoidResult();
        }

        /// <summary>What local storage holds under the cart's key when the app starts.</summary>
        protected Cart? SavedCart;

        protected StoreData Data => Backend.Services.GetRequiredService<StoreData>();

        protected NavigationManager Navigation => Services.GetRequiredService<NavigationManager>();

        /// <summary>The whole app, as the browser starts it, at the given address.</summary>
        protected IRenderedComponent<App> Start(string uri)
        {
            JSInterop.Setup<string?>("localStorage.getItem", _ => true).SetResult(SavedCart == null ? null : System.Text.Json.JsonSerializer.Serialize(SavedCart));
            Navigation.NavigateTo(uri);
            return Render<App>();
        }

        /// <summary>The store page, once its products are shown.</summary>
        protected IRenderedComponent<App> StartStore(string storeUriName)
        {
            var app = Start("/" + storeUriName);
            app.WaitForAssertion(() => Assert.NotEmpty(app.FindAll(".product-name")));
            return app;
        }

        /// <summary>The cart as it was last saved to local storage.</summary>
        protected Cart LastSavedCart()
        {
            var json = (string)JSInterop.Invocations["localStorage.setItem"].Last().Arguments[1]!;
            return System.Text.Json.JsonSerializer.Deserialize<Cart>(json)!;
        }

        /// <summary>A saved cart of one organization holding one product.</summary>
        protected static Cart CartOf(int organizationId, int quantity, DateTime lastAccessed)
        {
            var product = new Product { ItemId = 1002, GlobalId = "bk-1002", OrganizationId = organizationId, Name = "Fog on the Pier", Code = "FP-02", PricePerUnitSale = 24.00m };
            var cart = new Cart { OrganizationId = organizationId, LastAccessed = lastAccessed };
            cart.Items.Add(new CartItem { Product = product, Quantity = quantity, PricePerUnit = 24.00m });
            return cart;
        }

        /// <summary>Types the requestor's name and email on the checkout page.</summary>
        protected static async Task Fill(IRenderedComponent<App> app, string name, string email)
        {
            await Change(app, "input.e-textbox", name, 0);
            await Change(app, "input.e-textbox", email, 1);
        }

        protected static IEnumerable<string> Texts(IRenderedComponent<App> app, string selector)
        {
            return app.FindAll(selector).Select(a => a.TextContent.Trim());
        }

        /// <summary>Clicks the element that selector and text find (the index-th of them).</summary>
        protected static Task Click(IRenderedComponent<App> app, string selector, string? text = null, int index = 0)
        {
            return Retry(() => Element(app, selector, text, index).ClickAsync(new MouseEventArgs()));
        }

        /// <summary>Changes the value of the index-th element that selector finds.</summary>
        protected static Task Change(IRenderedComponent<App> app, string selector, object? value, int index = 0)
        {
            return Retry(() => Element(app, selector, null, index).ChangeAsync(new ChangeEventArgs { Value = value }));
        }

        private static IElement Element(IRenderedComponent<App> app, string selector, string? text, int index)
        {
            return app.FindAll(selector).Where(a => text == null || a.TextContent.Trim() == text).ElementAt(index);
        }

        // A render that the backend's answer starts may replace an element between finding and
        // acting on it; the action is then taken again on the element as it now is.
        private static async Task Retry(Func<Task> action)
        {
            for (var attempt = 0; ; attempt++)
            {
                try
                {
                    await action();
                    return;
                }
                catch (Bunit.Rendering.UnknownEventHandlerIdException) when (attempt < 5)
                {
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            Backend.Dispose();
        }

        private class LoopbackAddress : IStartupFilter
        {
            public Action<IApplicationBuilder> Configure(Action<IApplicationBuilder> next)
            {
                return app =>
                {
                    app.Use((context, nextMiddleware) =>
                    {
                        context.Connection.RemoteIpAddress = System.Net.IPAddress.Loopback;
                        return nextMiddleware();
                    });
                    next(app);
                };
            }
        }
    }
}
