using Bunit;
using CustomersdbShared.Models;

namespace BranoTro.Client.Tests
{
    /// <summary>One test a job, each from the app's start at its address.</summary>
    public class JobTests : StoreTestContext
    {
        [Fact]
        public async Task Directory_lists_the_stores_filters_by_menu_and_opens_a_store()
        {
            var app = Start("/");
            app.WaitForAssertion(() => Assert.Equal(new[] { "Seaside Books", "Harbor Grill" }, Texts(app, "h2.h4")));

            await Click(app, ".e-menu button", "Restaurants");
            Assert.Equal(new[] { "Harbor Grill" }, Texts(app, "h2.h4"));
            await Click(app, ".e-menu button", "Bookstores");
            Assert.Equal(new[] { "Seaside Books" }, Texts(app, "h2.h4"));
            await Click(app, ".e-menu button", "Featured Stores");
            Assert.Equal(2, Texts(app, "h2.h4").Count());
            await Click(app, ".e-menu button", "Bookstores");
            await Click(app, ".e-menu button", "Store Categories");
            Assert.Equal(2, Texts(app, "h2.h4").Count());

            await Click(app, "h2.h4 a", "Harbor Grill");
            Assert.Equal("http://localhost/harborgrill", Navigation.Uri);

            app.WaitForAssertion(() => Assert.Single(Data.VisitorLogs));
            var log = Data.VisitorLogs[0];
            Assert.Equal(("BranoTro", "127.0.0.1", "IPv4", "San Diego", "USA"), (log.AppName, log.IP, log.IPVersion, log.City, log.CountryCode));
        }

        [Fact]
        public async Task Store_page_shows_the_store_its_categories_and_products_and_logs_the_visit()
        {
            // A product with a full-size photo but no small one shows the placeholder on its card.
            Data.Find("seasidebooks")!.Products[1].ProfilePhotoUrl = "/images/book-harbor.jpg";
            // The query is no part of the store's name, for the page or for the log.
            var app = StartStore("seasidebooks?ref=mail");

            Assert.Equal("Seaside Books", app.Find("h1").TextContent);
            Assert.Equal(new[] { "Fiction", "Non-Fiction" }, Texts(app, "h2.h4 a"));
            Assert.Equal(4, app.FindAll(".product-name").Count);
            Assert.Equal(new[] { "/images/book-harbor.jpg", "/Images/nophoto.jpg" }, app.FindAll(".product-imitation img").Take(2).Select(a => a.GetAttribute("src")));
            Assert.Contains("12.50", app.Find(".product-price").TextContent);
            Assert.Equal(4, app.FindAll("button.e-btn").Count(a => a.TextContent == "Add to Cart"));
            Assert.Contains("100 Harbor Way", app.Find("footer").TextContent);
            Assert.Contains("Seaside Books. Version 3.1.1", app.Find("footer").TextContent);

            app.WaitForAssertion(() => Assert.Single(Data.StoreLogs));
            var log = Data.StoreLogs[0];
            Assert.Equal(("seasidebooks", 101, "localhost", "127.0.0.1", "San Diego"), (log.StoreUriName, log.UserOrgId, log.Domain, log.IP, log.City));

            await Click(app, "a", "Home");
            Assert.Equal("http://localhost/seasidebooks", Navigation.Uri);
        }

        [Fact]
        public async Task Category_card_and_drop_down_show_the_category_and_its_products()
        {
            var app = StartStore("seasidebooks");

            await Click(app, "h2.h4 a", "Fiction");
            app.WaitForAssertion(() => Assert.Equal(new[] { "The Harbor Murders", "Fog on the Pier", "Stars Over Kelp" }, Texts(app, ".product-name")));
            Assert.Equal(new[] { "Mystery", "Science Fiction" }, Texts(app, "h2.h4 a"));

            Assert.Equal(new[] { "Fiction", "Non-Fiction" }, app.FindAll("optgroup").Select(a => a.GetAttribute("label")));
            var history = app.FindAll("option").First(a => a.TextContent == "History");
            await Change(app, "select", history.GetAttribute("value"));
            app.WaitForAssertion(() => Assert.Equal(new[] { "A History of the Bay" }, Texts(app, ".product-name")));
            Assert.Empty(app.FindAll("h2.h4 a"));
        }

        [Fact]
        public async Task Search_offers_product_names_and_lists_what_matches()
        {
            var app = StartStore("seasidebooks");

            Assert.Equal(4, app.FindAll("datalist option").Count);
            Assert.Contains(app.FindAll("datalist option"), a => a.GetAttribute("value") == "Stars Over Kelp");

            await Change(app, "#ProductSearch", "TIDEWATER");
            app.WaitForAssertion(() => Assert.Equal(new[] { "The Harbor Murders", "Fog on the Pier" }, Texts(app, ".product-name")));

            await Change(app, "#ProductSearch", "kelp");
            await Click(app, "button.btn-primary");
            app.WaitForAssertion(() => Assert.Equal(new[] { "Stars Over Kelp" }, Texts(app, ".product-name")));
        }

        [Fact]
        public async Task Product_name_opens_the_product_dialog()
        {
            // A product with a full-size photo but no medium one shows the placeholder.
            Data.Find("seasidebooks")!.Products[2].ProfilePhotoUrl = "/images/book-harbor.jpg";
            var app = StartStore("seasidebooks");

            await Click(app, ".product-name", "A History of the Bay");
            var dialog = app.Find(".e-dialog").TextContent;
            foreach (var text in new[] { "32.00", "Five centuries of the harbor", "978-0-00-000004-2", "Mission Books", "Dana Reyes", "local, history", "Inventory Count: 3" })
            {
                Assert.Contains(text, dialog);
            }
            Assert.Equal("/images/book-bay.jpg", app.Find(".e-dialog .image-imitation img").GetAttribute("src"));

            await Click(app, ".e-dialog button", "Close");
            await Click(app, ".product-name", "Stars Over Kelp");
            Assert.Equal("/Images/nophoto.jpg", app.Find(".e-dialog .image-imitation img").GetAttribute("src"));
        }

        [Fact]
        public async Task Location_link_shows_the_address_and_draws_the_map()
        {
            var app = StartStore("seasidebooks");

            await Click(app, "a", "Location");
            Assert.Contains("San Diego, CA 92101", app.Find(".e-dialog").TextContent);
            Assert.NotNull(app.Find("#map"));

            var map = JSInterop.VerifyInvoke("initGoogleMap").Arguments[0];
            Assert.Equal("{\"lat\":32.7157,\"lng\":-117.1611,\"mapzoom\":15,\"mapmarkertitle\":\"Seaside Books\"}", System.Text.Json.JsonSerializer.Serialize(map));
        }

        [Fact]
        public async Task About_us_link_shows_the_store_description_and_photo()
        {
            var app = StartStore("seasidebooks");

            await Click(app, "a", "About Us");
            Assert.Contains("An independent bookstore by the bay", app.Find(".e-dialog").TextContent);
            Assert.Equal("/images/seasidebooks.jpg", app.Find(".e-dialog img").GetAttribute("src"));
        }

        [Fact]
        public async Task Cart_adds_deletes_and_changes_quantities_and_saves_each_change()
        {
            var app = StartStore("seasidebooks");

            await Click(app, "button.e-btn", "Add to Cart", 0);
            await Click(app, ".e-dialog button", "Continue Shoppipng");
            await Click(app, "button.e-btn", "Add to Cart", 0);
            await Click(app, "button.e-btn", "Add to Cart", 1);

            Assert.Equal(new[] { "The Harbor Murders", "Fog on the Pier" }, app.FindAll(".e-grid tbody tr").Select(a => a.Children[2].TextContent.Trim()));
            Assert.Equal("2", app.FindAll(".e-grid tbody input")[0].GetAttribute("value"));
            Assert.Equal("3", app.Find(".label-warning").TextContent);
            Assert.Contains("49.00", app.Find(".e-grid tfoot").TextContent);
            var saved = LastSavedCart();
            Assert.Equal((101, 3), (saved.OrganizationId, saved.ItemCount));

            await Change(app, ".e-grid tbody input", "4", 1);
            Assert.Contains("96.00", app.FindAll(".e-grid tbody tr")[1].TextContent);
            Assert.Equal("6", app.Find(".label-warning").TextContent);
            Assert.Equal(6, LastSavedCart().ItemCount);

            await Click(app, ".e-grid tbody button[title='Remove item from cart']", null, 0);
            Assert.Single(app.FindAll(".e-grid tbody tr"));
            Assert.Equal("bk-1002", Assert.Single(LastSavedCart().Items).GlobalId);

            await Click(app, ".e-dialog button", "Proceed to Checkout");
            Assert.Equal("http://localhost/Checkout?StoreUriName=seasidebooks", Navigation.Uri);
        }

        [Fact]
        public async Task Checkout_sends_the_quote_request_and_empties_the_cart()
        {
            SavedCart = CartOf(101, 2, DateTime.Now);
            var app = Start("/Checkout?StoreUriName=seasidebooks");
            app.WaitForAssertion(() => Assert.Contains("Fog on the Pier", app.Find(".e-grid").TextContent));

            await Fill(app, "Pat Buyer", "pat@example.com");
            await Change(app, "input.e-maskedtextbox", "619 555 0123");
            await Change(app, "textarea", "Gift wrap");
            await Click(app, "button.e-btn", "Submit for Quote");

            app.WaitForAssertion(() => Assert.Contains("Your quote request #1 has been submitted", app.Find(".e-dialog").TextContent));
            var request = Assert.Single(Data.QuoteRequests);
            Assert.Equal(("Pat Buyer", "pat@example.com", "6195550123", "Gift wrap", "Seaside Books", "San Diego, CA 92101"),
                (request.CustomerName, request.CustomerEmail, request.CustomerPhone, request.CustomerNote, request.MerchantName, request.MerchantAddressLine2));
            var item = Assert.Single(request.Items);
            Assert.Equal(("bk-1002", 2, 24.00m, 48.00m), (item.GlobalId, item.Quantity, item.PricePerUnit, item.ItemTotal));

            await Click(app, ".e-dialog button", "Close");
            app.WaitForAssertion(() => Assert.Equal("http://localhost/seasidebooks", Navigation.Uri));
            Assert.Empty(LastSavedCart().Items);
        }
    }
}
