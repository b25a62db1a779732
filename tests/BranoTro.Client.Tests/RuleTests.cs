/*
 * Drives the whole client app through bUnit against the in-process backend and checks the rules
 * the store pages keep: which saved cart survives, how hidden prices look, checkout validation,
 * leaving checkout, finding a store by domain, the fallback directory, and search. Each test sets
 * SavedCart before starting, because Start serializes it into the local-storage interop result at
 * that moment. The later assertions wait for renders that follow the backend's answers.
 */
using Bunit;

namespace BranoTro.Client.Tests
{
    /// <summary>The rules and branches the jobs rest on.</summary>
    public class RuleTests : StoreTestContext
    {
        /// <summary>
        /// Only a fresh cart of the store's own organization survives: 7200 seconds old is dropped,
        /// as is a cart of organization 102 at seasidebooks. The badge shows the saved quantity, 2.
        /// </summary>
        [Theory]
        [InlineData(101, 0, "2")]
        [InlineData(101, 7200, null)]
        [InlineData(102, 0, null)]
        public async Task Saved_cart_is_kept_unless_past_its_time_to_live_or_of_another_organization(int organizationId, int secondsAgo, string? badge)
        {
            // Must be set before StartStore, since Start reads it then.
            SavedCart = CartOf(organizationId, 2, DateTime.Now.AddSeconds(-secondsAgo));
            var app = StartStore("seasidebooks");

            Assert.Equal(badge, app.FindAll(".label-warning").SingleOrDefault()?.TextContent);
            await Click(app, "a", "Shopping Cart");
            // The grid has one row for the one product, or none when the cart was dropped.
            Assert.Equal(badge == null ? 0 : 1, app.FindAll(".e-grid tbody tr").Count);
            // Checkout is disabled exactly when the cart is empty.
            Assert.Equal(badge == null, app.FindAll(".e-dialog button").Single(a => a.TextContent == "Proceed to Checkout").HasAttribute("disabled"));
        }

        [Fact]
        public async Task Hidden_prices_show_request_quote_and_transaction_type_1_has_no_add_to_cart()
        {
            // This cart is of harborgrill's own organization, so it is kept and the cart grid has
            // a row.
            SavedCart = CartOf(102, 1, DateTime.Now);
            var app = StartStore("harborgrill");

            Assert.All(Texts(app, ".product-price"), a => Assert.Equal("Request Quote", a));
            // No product card offers Add to Cart.
            Assert.DoesNotContain(app.FindAll("button.e-btn"), a => a.TextContent == "Add to Cart");

            await Click(app, ".product-name", "Grilled Swordfish");
            Assert.Contains("Price: Request Quote", app.Find(".product-main-price").TextContent);
            await Click(app, ".e-dialog button", "Close");

            await Click(app, "a", "Shopping Cart");
            // Two untitled columns then Name and Quantity, with no price columns.
            Assert.Equal(new[] { "", "", "Name", "Quantity" }, Texts(app, ".e-grid th"));
        }

        [Theory]
        [InlineData(" ", "pat@example.com", "Requestor Name field is required.")]
        [InlineData("Pat", "pat@example", "Requestor Email field is required or the email input is incorrect.")]
        public async Task Checkout_needs_a_name_and_a_valid_email_before_sending(string name, string email, string error)
        {
            SavedCart = CartOf(101, 1, DateTime.Now);
            var app = Start("/Checkout?StoreUriName=seasidebooks");
            app.WaitForAssertion(() => Assert.NotNull(app.Find(".e-grid")));

            // The single-space case is typed as an empty name.
            await Fill(app, name == " " ? "" : name, email);
            await Click(app, "button.e-btn", "Submit for Quote");

            // Validation runs before sending and reports the first failing field in a dialog.
            Assert.Equal(error, app.Find(".e-dialog .e-error").TextContent);
            // Nothing reached the backend.
            Assert.Empty(Data.QuoteRequests);
            await Click(app, ".e-dialog button", "Close");
            Assert.Empty(app.FindAll(".e-dialog"));
            // After closing the dialog, the button is enabled again so the form can be
            // resubmitted.
            Assert.False(app.FindAll("button.e-btn").Single(a => a.TextContent.Contains("Submit for Quote")).HasAttribute("disabled"));
        }

        [Fact]
        public async Task Back_to_store_returns_without_sending()
        {
            SavedCart = CartOf(101, 1, DateTime.Now);
            var app = Start("/Checkout?StoreUriName=seasidebooks");
            app.WaitForAssertion(() => Assert.NotNull(app.Find(".e-grid")));

            await Click(app, "button.e-btn", "Back to Store");
            Assert.Equal("http://localhost/seasidebooks", Navigation.Uri);
            Assert.Empty(Data.QuoteRequests);
        }

        [Fact]
        public async Task Store_is_found_by_its_domain()
        {
            // Matches the test host, so the root path resolves to this store by domain.
            Data.Stores.Single(a => a.StoreUriName == "harborgrill").StoreDomainName = "localhost";
            var app = Start("/");

            app.WaitForAssertion(() => Assert.Equal("Harbor Grill", app.Find("h1").TextContent));
            // One visit is logged, with an empty StoreUriName, because the path named no store.
            app.WaitForAssertion(() => Assert.Equal("", Assert.Single(Data.StoreLogs).StoreUriName));
        }

        [Fact]
        public async Task Unknown_path_shows_the_directory_and_the_default_footer()
        {
            var app = Start("/nosuchstore");

            // No store matches, so the directory's two headings show.
            app.WaitForAssertion(() => Assert.Equal(2, app.FindAll("h2.h4").Count));
            Assert.Contains("San Diego, CA", app.Find("footer").TextContent);
            // Built from AppName and AppVersion in the test configuration.
            Assert.Contains("BranoTro.  Version 3.1.1.", app.Find("footer").TextContent);
        }

        [Fact]
        public async Task Search_with_no_text_lists_every_product()
        {
            var app = StartStore("seasidebooks");

            // Picking a category narrows the list to its single product.
            await Click(app, "h2.h4 a", "Non-Fiction");
            app.WaitForAssertion(() => Assert.Single(app.FindAll(".product-name")));
            // Searching with an empty box clears the category and lists all four products.
            await Click(app, "button.btn-primary");
            app.WaitForAssertion(() => Assert.Equal(4, app.FindAll(".product-name").Count));

            await Change(app, "#ProductSearch", "kelp");
            app.WaitForAssertion(() => Assert.Single(app.FindAll(".product-name")));
            // Clearing the text after a search lists all four products again.
            await Change(app, "#ProductSearch", "");
            app.WaitForAssertion(() => Assert.Equal(4, app.FindAll(".product-name").Count));
        }
    }
}
