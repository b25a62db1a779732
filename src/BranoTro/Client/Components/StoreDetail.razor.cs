/*
 * Renders a store's storefront page. It has a header with navigation links and a cart badge, a
 * category dropdown and a product search box, cards for product categories, product tiles, and
 * four modal dialogs for product details, location, about-us and the shopping cart. Every piece of
 * state and every handler it uses comes from StoreDetailBase, so this class only turns that state
 * into a render tree and routes user events back to the base. Each dialog's visibility is two-way
 * bound to an Enable…Viewer flag, so a dialog opens or closes when its flag changes and the page
 * re-renders. A null list suppresses its section, and a null product list shows a spinner instead.
 */
using Microsoft.AspNetCore.Components;
using CustomersdbShared.Models;
using Syncfusion.Blazor.Buttons;
using Syncfusion.Blazor.Grids;
using Syncfusion.Blazor.Navigations;
using System.Net.Http;
using System.Net.Http.Json;
using Syncfusion.Blazor.DropDowns;
using System;

namespace BranoTro.Client.Components
{
    /// <summary>
    /// Declares no members of its own: Store, CartStateProvider, the category, product and search
    /// lists, the selected values, the viewer flags, Cart_Grid and every click or change handler
    /// referenced below must be supplied by StoreDetailBase.
    /// </summary>
    public class StoreDetail : StoreDetailBase
    {
        /// <summary>
        /// Rebuilds the whole page on every render, in this order: header, filter row, the optional
        /// product dialog, the three always-present dialogs, the category cards, the product
        /// section and a trailing style block. Store and CartStateProvider.ShoppingCart are
        /// dereferenced without null checks, so both must be assigned before the first render.
        /// </summary>
        protected override void BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
        {
            // The integer passed to each builder call is that frame's sequence number, which
            // Blazor's diff uses to match frames between renders. The numbers must stay fixed per
            // call site and increase in source order, so a new element needs its own unused number
            // rather than a shifted one.
            __builder.OpenElement(0, "header");
            __builder.AddAttribute(1, "id", "js-header");
            __builder.AddAttribute(2, "class", "u-header u-header--static u-shadow-v19");
            __builder.OpenElement(3, "div");
            __builder.AddAttribute(4, "class", "u-header__section u-header__section--light g-bg-white g-transition-0_3 g-py-10");
            __builder.OpenElement(5, "nav");
            __builder.AddAttribute(6, "class", "js-mega-menu navbar navbar-expand-lg");
            __builder.OpenElement(7, "div");
            __builder.AddAttribute(8, "class", "container");
            __builder.OpenElement(9, "h1");
            // Shows the store's name as the page title; it is read on every render, so a change to
            // Store.Name appears after the next re-render.
            __builder.AddContent(10, Store.Name);
            __builder.CloseElement();
            // Whitespace-only markup between elements; it carries no content but keeps the spacing
            // between the title and the link list.
            __builder.AddMarkupContent(11, "\r\n                \r\n                \r\n                ");
            __builder.OpenElement(12, "ul");
            __builder.AddAttribute(13, "class", "nav navbar-top-links navbar-right");
            __builder.OpenElement(14, "li");
            __builder.OpenElement(15, "a");
            __builder.AddAttribute(16, "href", "#");
            __builder.AddAttribute(17, "class", "u-link-v5 g-color-primary g-color-primary--hover g-cursor-pointer");
            // Creating the callback with this as receiver makes Blazor re-render this component
            // after GoToHome returns, so any state it changes is reflected at once.
            __builder.AddAttribute<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(18, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, (Microsoft.AspNetCore.Components.Web.MouseEventArgs e) => {
                GoToHome();
            }
            ));
            __builder.AddMarkupContent(19, "<i class=\"fa fa-home\"></i> ");
            __builder.AddMarkupContent(20, "<strong>Home</strong>");
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.AddMarkupContent(21, "\r\n                    ");
            __builder.OpenElement(22, "li");
            __builder.OpenElement(23, "a");
            __builder.AddAttribute(24, "href", "#");
            __builder.AddAttribute(25, "class", "u-link-v5 g-color-primary g-color-primary--hover g-cursor-pointer");
            // OpenLocationViewer is expected to set EnableLocationViewer; the re-render that
            // follows the click then passes the new flag to the location dialog's Visible
            // parameter.
            __builder.AddAttribute<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(26, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, (Microsoft.AspNetCore.Components.Web.MouseEventArgs e) => {
                OpenLocationViewer();
            }
            ));
            __builder.AddMarkupContent(27, "<i class=\"fa fa-location-arrow\"></i> ");
            __builder.AddMarkupContent(28, "<strong>Location</strong>");
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.AddMarkupContent(29, "\r\n                    ");
            __builder.OpenElement(30, "li");
            __builder.OpenElement(31, "a");
            __builder.AddAttribute(32, "href", "#");
            __builder.AddAttribute(33, "class", "u-link-v5 g-color-primary g-color-primary--hover g-cursor-pointer");
            // Same pattern as the location link: the handler sets the about-us flag, and the
            // re-render that follows the click shows the About Us dialog.
            __builder.AddAttribute<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(34, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, (Microsoft.AspNetCore.Components.Web.MouseEventArgs e) => {
                OpenAboutUsViewer();
            }
            ));
            __builder.AddMarkupContent(35, "<i class=\"fa fa-info\"></i> ");
            __builder.AddMarkupContent(36, "<strong>About Us</strong>");
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.AddMarkupContent(37, "\r\n                    ");
            __builder.OpenElement(38, "li");
            __builder.OpenElement(39, "a");
            __builder.AddAttribute(40, "href", "#");
            __builder.AddAttribute(41, "class", "u-link-v5 g-color-primary g-color-primary--hover g-cursor-pointer");
            // Opens the cart dialog through OpenShoppingCartViewer; the grid inside it reads
            // CartStateProvider.ShoppingCart.Items on that same render.
            __builder.AddAttribute<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(42, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, (Microsoft.AspNetCore.Components.Web.MouseEventArgs e) => {
                OpenShoppingCartViewer();
            }));
            __builder.AddMarkupContent(43, "<i class=\"fa fa-shopping-cart\"></i> ");
            __builder.AddMarkupContent(44, "<strong>Shopping Cart</strong>");
            __builder.CloseElement();
            // The count badge appears only when the cart holds at least one item, e.g. ItemCount 3
            // renders a span with "3"; at 0 the span is left out entirely rather than showing
            // zero.
            if (CartStateProvider.ShoppingCart.ItemCount > 0) {
                __builder.OpenElement(45, "span");
                __builder.AddAttribute(46, "class", "label label-warning");
                __builder.AddContent(47, CartStateProvider.ShoppingCart.ItemCount.ToString());
                __builder.CloseElement();
            }
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.AddMarkupContent(48, "\r\n        ");
            __builder.OpenElement(49, "div");
            __builder.AddAttribute(50, "class", "container");
            __builder.OpenElement(51, "div");
            __builder.AddAttribute(52, "class", "row");
            __builder.OpenElement(53, "div");
            __builder.AddAttribute(54, "class", "col-sm-4");
            // The category dropdown is left out until ProductCategoryListFiltered is assigned, so
            // the column renders empty while the list is still null.
            if (ProductCategoryListFiltered != null)
            {
                // Both type arguments are ProductCategory, so the selected value is a whole
                // category object, not just its id.
                __builder.OpenComponent<Syncfusion.Blazor.DropDowns.SfDropDownList<CustomersdbShared.Models.ProductCategory, CustomersdbShared.Models.ProductCategory>>(55);
                __builder.AddAttribute(56, "Placeholder", "Select a product category");
                __builder.AddAttribute(57, "DataSource", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Collections.Generic.IEnumerable<CustomersdbShared.Models.ProductCategory> >(ProductCategoryListFiltered));
                // Value, ValueChanged and ValueExpression together form a two-way binding: the
                // dropdown shows SelectedProductCategory, and a user pick is written back into it
                // through the inferred callback.
                __builder.AddAttribute(58, "Value", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<CustomersdbShared.Models.ProductCategory>(SelectedProductCategory));
                __builder.AddAttribute(59, "ValueChanged", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.EventCallback<CustomersdbShared.Models.ProductCategory>>(Microsoft.AspNetCore.Components.EventCallback.Factory.Create<CustomersdbShared.Models.ProductCategory>(this, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => SelectedProductCategory = __value, SelectedProductCategory))));
                __builder.AddAttribute(60, "ValueExpression", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Linq.Expressions.Expression<System.Func<CustomersdbShared.Models.ProductCategory>>>(() => SelectedProductCategory));
                __builder.AddAttribute(61, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder2) => {
                    __builder2.OpenComponent<Syncfusion.Blazor.DropDowns.DropDownListEvents<CustomersdbShared.Models.ProductCategory, CustomersdbShared.Models.ProductCategory>>(62);
                    // Besides the binding, Syncfusion's ValueChange event calls
                    // ProductCategoryChanged with a ChangeEventArgs holding the chosen category,
                    // and that handler is where the filtering reaction belongs.
                    __builder2.AddAttribute(63, "ValueChange", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.EventCallback<Syncfusion.Blazor.DropDowns.ChangeEventArgs<CustomersdbShared.Models.ProductCategory, CustomersdbShared.Models.ProductCategory>>>(Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Syncfusion.Blazor.DropDowns.ChangeEventArgs<CustomersdbShared.Models.ProductCategory, CustomersdbShared.Models.ProductCategory>>(this, ProductCategoryChanged)));
                    __builder2.CloseComponent();
                    __builder2.AddMarkupContent(64, "\r\n                            ");
                    __builder2.OpenComponent<Syncfusion.Blazor.DropDowns.DropDownListFieldSettings>(65);
                    // Maps ProductCategory properties onto the dropdown: entries are grouped under
                    // their ParentName, CategoryId is the value field and CategoryName is the
                    // shown text. Renaming any of those properties silently breaks the mapping,
                    // because these are strings.
                    __builder2.AddAttribute(66, "GroupBy", "ParentName");
                    __builder2.AddAttribute(67, "Value", "CategoryId");
                    __builder2.AddAttribute(68, "Text", "CategoryName");
                    __builder2.CloseComponent();
                }
                ));
                __builder.CloseComponent();
            }
            __builder.CloseElement();
            __builder.AddMarkupContent(69, "\r\n                ");
            __builder.OpenElement(70, "div");
            __builder.AddAttribute(71, "class", "col-sm-8");
            // The search box and its button render only once ProductSearchList is non-null.
            if (ProductSearchList != null)
            {
                __builder.OpenElement(72, "div");
                __builder.AddAttribute(73, "class", "row");
                __builder.OpenElement(74, "div");
                __builder.AddAttribute(75, "class", "col-sm-8");
                // The autocomplete's value type is string while its items are SearchText objects,
                // so the bound ProductSearchText holds the text of the chosen or typed entry.
                __builder.OpenComponent<Syncfusion.Blazor.DropDowns.SfAutoComplete<string, CustomersdbShared.Models.SearchText>>(76);
                __builder.AddAttribute(77, "ID", "ProductSearch");
                __builder.AddAttribute(78, "Placeholder", "Search products");
                __builder.AddAttribute(79, "DataSource", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Collections.Generic.IEnumerable<CustomersdbShared.Models.SearchText> >(ProductSearchList));
                __builder.AddAttribute(80, "Value", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(ProductSearchText));
                // Typing or choosing a suggestion writes the new text into ProductSearchText
                // through this callback.
                __builder.AddAttribute(81, "ValueChanged", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.EventCallback<string>>(Microsoft.AspNetCore.Components.EventCallback.Factory.Create<string>(this, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => ProductSearchText = __value, ProductSearchText))));
                __builder.AddAttribute(82, "ValueExpression", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Linq.Expressions.Expression<System.Func<string>>>(() => ProductSearchText));
                __builder.AddAttribute(83, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder2) => {
                    __builder2.OpenComponent<Syncfusion.Blazor.DropDowns.AutoCompleteEvents<string, CustomersdbShared.Models.SearchText>>(84);
                    // OnProductTextSearch receives every value change of the autocomplete,
                    // separate from the button that runs SearchProduct.
                    __builder2.AddAttribute(85, "ValueChange", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.EventCallback<Syncfusion.Blazor.DropDowns.ChangeEventArgs<string, CustomersdbShared.Models.SearchText>>>(Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Syncfusion.Blazor.DropDowns.ChangeEventArgs<string, CustomersdbShared.Models.SearchText>>(this, OnProductTextSearch)));
                    __builder2.CloseComponent();
                    __builder2.AddMarkupContent(86, "\r\n                                    ");
                    __builder2.OpenComponent<Syncfusion.Blazor.DropDowns.AutoCompleteFieldSettings>(87);
                    // SearchTextName is the SearchText property used as the value shown and
                    // matched by the autocomplete.
                    __builder2.AddAttribute(88, "Value", "SearchTextName");
                    __builder2.CloseComponent();
                }
                ));
                __builder.CloseComponent();
                __builder.CloseElement();
                __builder.AddMarkupContent(89, "\r\n                            ");
                __builder.OpenElement(90, "div");
                __builder.OpenElement(91, "button");
                __builder.AddAttribute(92, "class", "btn btn-primary");
                __builder.AddAttribute(93, "type", "submit");
                // The button passes its click to SearchProduct, which presumably reads
                // ProductSearchText as last written by the binding above.
                __builder.AddAttribute<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(94, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, e => SearchProduct(e)));
                __builder.AddMarkupContent(95, "<i class=\"fa fa-search\"></i>");
                __builder.CloseElement();
                __builder.CloseElement();
                __builder.CloseElement();
            }
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            // The product dialog exists only while SelectedProduct is non-null, because its header
            // and its ProductViewer both read SelectedProduct; it is shown only when
            // EnableProductViewer is also true.
            if (SelectedProduct != null)
            {
                __builder.OpenComponent<Syncfusion.Blazor.Popups.SfDialog>(96);
                __builder.AddAttribute(97, "Width", "800px");
                // All four dialogs render into the element matched by the CSS selector "#target"
                // and are modal with a close icon.
                __builder.AddAttribute(98, "Target", "#target");
                __builder.AddAttribute(99, "IsModal", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(true));
                __builder.AddAttribute(100, "ShowCloseIcon", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(true));
                __builder.AddAttribute(101, "Visible", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(EnableProductViewer));
                // Closing through the dialog's own close icon reports false through
                // VisibleChanged, which writes EnableProductViewer back, so the flag stays in step
                // with what the user sees.
                __builder.AddAttribute(102, "VisibleChanged", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.EventCallback<bool>>(Microsoft.AspNetCore.Components.EventCallback.Factory.Create<bool>(this, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => EnableProductViewer = __value, EnableProductViewer))));
                __builder.AddAttribute(103, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder2) => {
                    __builder2.OpenComponent<Syncfusion.Blazor.Popups.DialogTemplates>(104);
                    __builder2.AddAttribute(105, "Header", (Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                        // The dialog header is the selected product's name.
                        __builder3.AddContent(106, SelectedProduct.Name);
                    }
                    ));
                    __builder2.AddAttribute(107, "Content", (Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                        // ProductViewer receives both the product and the store, so it can apply
                        // store-level settings when showing the product.
                        __builder3.OpenComponent<BranoTro.Client.Components.ProductViewer>(108);
                        __builder3.AddAttribute(109, "Product", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<CustomersdbShared.Models.Product>(SelectedProduct));
                        __builder3.AddAttribute(110, "Store", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<CustomersdbShared.Models.Store>(Store));
                        __builder3.CloseComponent();
                    }
                    ));
                    __builder2.CloseComponent();
                    __builder2.AddMarkupContent(111, "\r\n        ");
                    __builder2.OpenComponent<Syncfusion.Blazor.Popups.DialogButtons>(112);
                    __builder2.AddAttribute(113, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                        __builder3.OpenComponent<Syncfusion.Blazor.Popups.DialogButton>(114);
                        __builder3.AddAttribute(115, "Content", "Close");
                        __builder3.AddAttribute(116, "IsPrimary", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(true));
                        // The footer Close button calls CloseProductViewer, which is expected to
                        // clear EnableProductViewer; the icon path covers the same case through
                        // the binding.
                        __builder3.AddAttribute(117, "OnClick", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.EventCallback<Microsoft.AspNetCore.Components.Web.MouseEventArgs>>(Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, CloseProductViewer)));
                        __builder3.CloseComponent();
                    }
                    ));
                    __builder2.CloseComponent();
                    __builder2.AddMarkupContent(118, "\r\n        ");
                    __builder2.OpenComponent<Syncfusion.Blazor.Popups.DialogAnimationSettings>(119);
                    // Animation is turned off, so the dialog appears and disappears at once.
                    __builder2.AddAttribute(120, "Effect", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Syncfusion.Blazor.Popups.DialogEffect>(Syncfusion.Blazor.Popups.DialogEffect.None));
                    __builder2.CloseComponent();
                }
                ));
                __builder.CloseComponent();
            }
            // Unlike the product dialog, the location dialog is always in the tree; only
            // EnableLocationViewer decides whether it is visible, so LocationViewer keeps
            // receiving the current Store even while hidden.
            __builder.OpenComponent<Syncfusion.Blazor.Popups.SfDialog>(121);
            __builder.AddAttribute(122, "Width", "800px");
            __builder.AddAttribute(123, "Target", "#target");
            __builder.AddAttribute(124, "IsModal", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(true));
            __builder.AddAttribute(125, "ShowCloseIcon", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(true));
            __builder.AddAttribute(126, "Visible", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(EnableLocationViewer));
            // Two-way binding of EnableLocationViewer, so the close icon and the Close button both
            // end with the flag false.
            __builder.AddAttribute(127, "VisibleChanged", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.EventCallback<bool>>(Microsoft.AspNetCore.Components.EventCallback.Factory.Create<bool>(this, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => EnableLocationViewer = __value, EnableLocationViewer))));
            __builder.AddAttribute(128, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder2) => {
                __builder2.OpenComponent<Syncfusion.Blazor.Popups.DialogTemplates>(129);
                __builder2.AddAttribute(130, "Header", (Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                    __builder3.AddContent(131, " Location ");
                }
                ));
                __builder2.AddAttribute(132, "Content", (Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                    // LocationViewer gets only the Store.
                    __builder3.OpenComponent<BranoTro.Client.Components.LocationViewer>(133);
                    __builder3.AddAttribute(134, "Store", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<CustomersdbShared.Models.Store>(Store));
                    __builder3.CloseComponent();
                }
                ));
                __builder2.CloseComponent();
                __builder2.AddMarkupContent(135, "\r\n    ");
                __builder2.OpenComponent<Syncfusion.Blazor.Popups.DialogButtons>(136);
                __builder2.AddAttribute(137, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                    __builder3.OpenComponent<Syncfusion.Blazor.Popups.DialogButton>(138);
                    __builder3.AddAttribute(139, "Content", "Close");
                    __builder3.AddAttribute(140, "IsPrimary", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(true));
                    // The Close button in the footer calls CloseLocationViewer.
                    __builder3.AddAttribute(141, "OnClick", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.EventCallback<Microsoft.AspNetCore.Components.Web.MouseEventArgs>>(Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, CloseLocationViewer)));
                    __builder3.CloseComponent();
                }
                ));
                __builder2.CloseComponent();
                __builder2.AddMarkupContent(142, "\r\n    ");
                __builder2.OpenComponent<Syncfusion.Blazor.Popups.DialogAnimationSettings>(143);
                __builder2.AddAttribute(144, "Effect", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Syncfusion.Blazor.Popups.DialogEffect>(Syncfusion.Blazor.Popups.DialogEffect.None));
                __builder2.CloseComponent();
            }
            ));
            __builder.CloseComponent();
            __builder.AddMarkupContent(145, "\r\n\r\n");
            // The About Us dialog follows the same always-rendered, flag-driven pattern as the
            // location dialog, with AboutUsViewer as its content.
            __builder.OpenComponent<Syncfusion.Blazor.Popups.SfDialog>(146);
            __builder.AddAttribute(147, "Width", "800px");
            __builder.AddAttribute(148, "Target", "#target");
            __builder.AddAttribute(149, "IsModal", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(true));
            __builder.AddAttribute(150, "ShowCloseIcon", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(true));
            __builder.AddAttribute(151, "Visible", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(EnableAboutUsViewer));
            // EnableAboutUsViewer is written back when the dialog closes itself.
            __builder.AddAttribute(152, "VisibleChanged", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.EventCallback<bool>>(Microsoft.AspNetCore.Components.EventCallback.Factory.Create<bool>(this, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => EnableAboutUsViewer = __value, EnableAboutUsViewer))));
            __builder.AddAttribute(153, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder2) => {
                __builder2.OpenComponent<Syncfusion.Blazor.Popups.DialogTemplates>(154);
                __builder2.AddAttribute(155, "Header", (Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                    __builder3.AddContent(156, " About Us ");
                }
                ));
                __builder2.AddAttribute(157, "Content", (Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                    __builder3.OpenComponent<BranoTro.Client.Components.AboutUsViewer>(158);
                    __builder3.AddAttribute(159, "Store", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<CustomersdbShared.Models.Store>(Store));
                    __builder3.CloseComponent();
                }
                ));
                __builder2.CloseComponent();
                __builder2.AddMarkupContent(160, "\r\n    ");
                __builder2.OpenComponent<Syncfusion.Blazor.Popups.DialogButtons>(161);
                __builder2.AddAttribute(162, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                    __builder3.OpenComponent<Syncfusion.Blazor.Popups.DialogButton>(163);
                    __builder3.AddAttribute(164, "Content", "Close");
                    __builder3.AddAttribute(165, "IsPrimary", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(true));
                    // The Close button in the footer calls CloseAboutUsViewer.
                    __builder3.AddAttribute(166, "OnClick", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.EventCallback<Microsoft.AspNetCore.Components.Web.MouseEventArgs>>(Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, CloseAboutUsViewer)));
                    __builder3.CloseComponent();
                }
                ));
                __builder2.CloseComponent();
                __builder2.AddMarkupContent(167, "\r\n    ");
                __builder2.OpenComponent<Syncfusion.Blazor.Popups.DialogAnimationSettings>(168);
                __builder2.AddAttribute(169, "Effect", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Syncfusion.Blazor.Popups.DialogEffect>(Syncfusion.Blazor.Popups.DialogEffect.None));
                __builder2.CloseComponent();
            }
            ));
            __builder.CloseComponent();
            __builder.AddMarkupContent(170, "\r\n\r\n");
            // The shopping cart dialog also stays in the tree and is shown by
            // EnableShoppingCartViewer; its content is a grid over the cart items and its footer
            // holds the continue and checkout buttons.
            __builder.OpenComponent<Syncfusion.Blazor.Popups.SfDialog>(171);
            __builder.AddAttribute(172, "Width", "800px");
            __builder.AddAttribute(173, "Target", "#target");
            __builder.AddAttribute(174, "IsModal", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(true));
            __builder.AddAttribute(175, "ShowCloseIcon", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(true));
            __builder.AddAttribute(176, "Visible", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(EnableShoppingCartViewer));
            // The cart dialog's visibility flag is written back when the user closes it with the
            // icon.
            __builder.AddAttribute(177, "VisibleChanged", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.EventCallback<bool>>(Microsoft.AspNetCore.Components.EventCallback.Factory.Create<bool>(this, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => EnableShoppingCartViewer = __value, EnableShoppingCartViewer))));
            __builder.AddAttribute(178, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder2) => {
                __builder2.OpenComponent<Syncfusion.Blazor.Popups.DialogTemplates>(179);
                __builder2.AddAttribute(180, "Header", (Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                    __builder3.AddContent(181, " Shopping Cart ");
                }
                ));
                __builder2.AddAttribute(182, "Content", (Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                    // Builds an SfGrid of CartItem with ID "Cart_Grid", DataSource bound to
                    // CartStateProvider.ShoppingCart.Items and paging enabled. The last argument
                    // stores the grid instance in Cart_Grid once it is rendered, so Cart_Grid is
                    // null before the first cart render.
                    __Blazor.BranoTro.Client.Components.StoreDetail.TypeInference.CreateSfGrid_0<CustomersdbShared.Models.CartItem>(__builder3, 183, 184, "Cart_Grid", 185, CartStateProvider.ShoppingCart.Items, 186, true, 187, (Microsoft.AspNetCore.Components.RenderFragment)((__builder4) => {
                        __builder4.OpenComponent<Syncfusion.Blazor.Grids.GridEvents<CustomersdbShared.Models.CartItem>>(188);
                        // Grid actions, including the delete raised by the command column below,
                        // first pass through Cart_GridOnActionBegin, which sees the action type
                        // and the affected CartItem before the grid acts.
                        __builder4.AddAttribute(189, "OnActionBegin", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.EventCallback<Syncfusion.Blazor.Grids.ActionEventArgs<CustomersdbShared.Models.CartItem>>>(Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Syncfusion.Blazor.Grids.ActionEventArgs<CustomersdbShared.Models.CartItem>>(this, Cart_GridOnActionBegin)));
                        __builder4.CloseComponent();
                        __builder4.AddMarkupContent(190, "\r\n                ");
                        __builder4.OpenComponent<Syncfusion.Blazor.Grids.GridTextWrapSettings>(191);
                        // WrapMode.Both wraps long text in both header and content cells instead
                        // of cutting it off.
                        __builder4.AddAttribute(192, "WrapMode", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Syncfusion.Blazor.Grids.WrapMode>(Syncfusion.Blazor.Grids.WrapMode.Both));
                        __builder4.CloseComponent();
                        __builder4.AddMarkupContent(193, "\r\n                ");
                        __builder4.OpenComponent<Syncfusion.Blazor.Grids.GridEditSettings>(194);
                        // Deleting must be allowed here or the Delete command button in the first
                        // column would have no effect.
                        __builder4.AddAttribute(195, "AllowDeleting", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(true));
                        __builder4.CloseComponent();
                        __builder4.AddMarkupContent(196, "\r\n                    ");
                        __builder4.OpenComponent<Syncfusion.Blazor.Grids.GridColumns>(197);
                        __builder4.AddAttribute(198, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder5) => {
                            // A narrow unlabeled first column that holds only the remove-item
                            // command button.
                            __builder5.OpenComponent<Syncfusion.Blazor.Grids.GridColumn>(199);
                            __builder5.AddAttribute(200, "HeaderText", "");
                            __builder5.AddAttribute(201, "TextAlign", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Syncfusion.Blazor.Grids.TextAlign>(Syncfusion.Blazor.Grids.TextAlign.Center));
                            __builder5.AddAttribute(202, "Width", "50");
                            __builder5.AddAttribute(203, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder6) => {
                                __builder6.OpenComponent<Syncfusion.Blazor.Grids.GridCommandColumns>(204);
                                __builder6.AddAttribute(205, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder7) => {
                                    __builder7.OpenComponent<Syncfusion.Blazor.Grids.GridCommandColumn>(206);
                                    __builder7.AddAttribute(207, "Title", "Remove item from cart");
                                    // CommandButtonType.Delete makes the button raise the grid's
                                    // delete action on its own row, which then goes through
                                    // OnActionBegin.
                                    __builder7.AddAttribute(208, "Type", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Syncfusion.Blazor.Grids.CommandButtonType>(Syncfusion.Blazor.Grids.CommandButtonType.Delete));
                                    // Styles the button as a flat primary button with Syncfusion's
                                    // delete icon.
                                    __builder7.AddAttribute(209, "ButtonOption", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Syncfusion.Blazor.Grids.CommandButtonOptions>(new CommandButtonOptions() { IconCss = "e-icons e-delete", CssClass = "e-flat e-primary" }));
                                    __builder7.CloseComponent();
                                }
                                ));
                                __builder6.CloseComponent();
                            }
                            ));
                            __builder5.CloseComponent();
                            __builder5.AddMarkupContent(210, "\r\n                        ");
                            __builder5.OpenComponent<Syncfusion.Blazor.Grids.GridColumn>(211);
                            __builder5.AddAttribute(212, "HeaderText", "");
                            __builder5.AddAttribute(213, "Width", "160");
                            // Thumbnail column: the template receives the row as object, and the
                            // as cast turns it into the CartItem of that row.
                            __builder5.AddAttribute(214, "Template", (Microsoft.AspNetCore.Components.RenderFragment<object>)((context) => (__builder6) => {
                                var item = context as CartItem;
                                // A product with no small photo URL falls back to the bundled
                                // nophoto.jpg image at the same height of 100.
                                if (item.Product.ProfilePhotoUrlS == null)
                                {
                                    __builder6.AddMarkupContent(215, "<img height=\"100\" src=\"Images/nophoto.jpg\">");
                                }
                                else
                                {
                                    __builder6.OpenElement(216, "img");
                                    __builder6.AddAttribute(217, "height", "100");
                                    __builder6.AddAttribute(218, "class");
                                    __builder6.AddAttribute(219, "src", item.Product.ProfilePhotoUrlS);
                                    __builder6.CloseElement();
                                }
                            }
                            ));
                            __builder5.CloseComponent();
                            __builder5.AddMarkupContent(220, "\r\n                        ");
                            __builder5.OpenComponent<Syncfusion.Blazor.Grids.GridColumn>(221);
                            // GlobalId is the grid's hidden primary key, which the grid uses to
                            // tell rows apart when one is removed; as an identity column it is not
                            // meant to be user-edited.
                            __builder5.AddAttribute(222, "Field", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>("GlobalId"));
                            __builder5.AddAttribute(223, "HeaderText", "ID");
                            __builder5.AddAttribute(224, "IsPrimaryKey", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(true));
                            __builder5.AddAttribute(225, "IsIdentity", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(true));
                            __builder5.AddAttribute(226, "Visible", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(false));
                            __builder5.CloseComponent();
                            __builder5.AddMarkupContent(227, "\r\n                        ");
                            __builder5.OpenComponent<Syncfusion.Blazor.Grids.GridColumn>(228);
                            // Field names are strings matched against CartItem properties, so
                            // renaming a property requires changing these names too.
                            __builder5.AddAttribute(229, "Field", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>("Name"));
                            __builder5.AddAttribute(230, "HeaderText", "Name");
                            __builder5.AddAttribute(231, "Width", "150");
                            __builder5.CloseComponent();
                            __builder5.AddMarkupContent(232, "\r\n                        ");
                            __builder5.OpenComponent<Syncfusion.Blazor.Grids.GridColumn>(233);
                            __builder5.AddAttribute(234, "Field", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>("PricePerUnit"));
                            __builder5.AddAttribute(235, "HeaderText", "Price");
                            __builder5.AddAttribute(236, "Format", "C2");
                            __builder5.AddAttribute(237, "TextAlign", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Syncfusion.Blazor.Grids.TextAlign>(Syncfusion.Blazor.Grids.TextAlign.Right));
                            __builder5.AddAttribute(238, "Width", "100");
                            // The price column is hidden when the store hides prices.
                            // Convert.ToBoolean yields false for a null object, so a missing
                            // setting leaves prices visible.
                            __builder5.AddAttribute(239, "Visible", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(!Convert.ToBoolean(Store.StoreIsHidePrice)));
                            __builder5.CloseComponent();
                            __builder5.AddMarkupContent(240, "\r\n                        ");
                            __builder5.OpenComponent<Syncfusion.Blazor.Grids.GridColumn>(241);
                            __builder5.AddAttribute(242, "Field", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>("Quantity"));
                            __builder5.AddAttribute(243, "HeaderText", "Quantity");
                            __builder5.AddAttribute(244, "TextAlign", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Syncfusion.Blazor.Grids.TextAlign>(Syncfusion.Blazor.Grids.TextAlign.Right));
                            __builder5.AddAttribute(245, "Width", "100");
                            // The quantity column replaces plain text with a numeric editor bound
                            // to each row's CartItem.
                            __builder5.AddAttribute(246, "Template", (Microsoft.AspNetCore.Components.RenderFragment<object>)((context) => (__builder6) => {
                                var item = context as CartItem;
                                __builder6.OpenElement(247, "div");
                                // Stops keydown events from bubbling out of the editor, so keys
                                // typed into the quantity box are not also handled by the grid's
                                // own keyboard handling.
                                Microsoft.AspNetCore.Components.Web.WebRenderTreeBuilderExtensions.AddEventStopPropagationAttribute(__builder6, 248, "onkeydown", true);
                                __builder6.OpenComponent<Syncfusion.Blazor.Inputs.SfNumericTextBox<int>>(249);
                                // QuantityCountChanged gets both the change event and the row's
                                // item; item is captured per row by this template's closure, so
                                // each editor updates its own cart line.
                                __builder6.AddAttribute(250, "OnChange", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.EventCallback<Microsoft.AspNetCore.Components.ChangeEventArgs>>(Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.ChangeEventArgs>(this, e => QuantityCountChanged(e, item))));
                                __builder6.AddAttribute(251, "Value", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<int>(item.Quantity));
                                // The two-way binding writes the new number straight into
                                // item.Quantity, so the CartItem itself is changed before or
                                // alongside the OnChange handler.
                                __builder6.AddAttribute(252, "ValueChanged", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.EventCallback<int>>(Microsoft.AspNetCore.Components.EventCallback.Factory.Create<int>(this, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => item.Quantity = __value, item.Quantity))));
                                __builder6.AddAttribute(253, "ValueExpression", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Linq.Expressions.Expression<System.Func<int>>>(() => item.Quantity));
                                __builder6.CloseComponent();
                                __builder6.CloseElement();
                            }
                            ));
                            __builder5.CloseComponent();
                            __builder5.AddMarkupContent(254, "\r\n                        ");
                            __builder5.OpenComponent<Syncfusion.Blazor.Grids.GridColumn>(255);
                            // ItemTotal is shown as currency and, like the price, is hidden when
                            // the store hides prices.
                            __builder5.AddAttribute(256, "Field", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>("ItemTotal"));
                            __builder5.AddAttribute(257, "HeaderText", "Total");
                            __builder5.AddAttribute(258, "Format", "C2");
                            __builder5.AddAttribute(259, "TextAlign", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Syncfusion.Blazor.Grids.TextAlign>(Syncfusion.Blazor.Grids.TextAlign.Right));
                            __builder5.AddAttribute(260, "Width", "100");
                            __builder5.AddAttribute(261, "Visible", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(!Convert.ToBoolean(Store.StoreIsHidePrice)));
                            __builder5.CloseComponent();
                        }
                        ));
                        __builder4.CloseComponent();
                        __builder4.AddMarkupContent(262, "\r\n                    ");
                        // The footer shows two sums: total Quantity and total ItemTotal as
                        // currency, e.g. lines with quantities 2 and 3 and totals 10.00 and 4.50
                        // give 5 and 14.50.
                        __builder4.OpenComponent<Syncfusion.Blazor.Grids.GridAggregates>(263);
                        __builder4.AddAttribute(264, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder5) => {
                            __builder5.OpenComponent<Syncfusion.Blazor.Grids.GridAggregate>(265);
                            __builder5.AddAttribute(266, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder6) => {
                                __builder6.OpenComponent<Syncfusion.Blazor.Grids.GridAggregateColumns>(267);
                                __builder6.AddAttribute(268, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder7) => {
                                    __builder7.OpenComponent<Syncfusion.Blazor.Grids.GridAggregateColumn>(269);
                                    __builder7.AddAttribute(270, "Field", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>("Quantity"));
                                    __builder7.AddAttribute(271, "Type", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Syncfusion.Blazor.Grids.AggregateType>(Syncfusion.Blazor.Grids.AggregateType.Sum));
                                    __builder7.CloseComponent();
                                    __builder7.AddMarkupContent(272, "\r\n                                ");
                                    __builder7.OpenComponent<Syncfusion.Blazor.Grids.GridAggregateColumn>(273);
                                    __builder7.AddAttribute(274, "Field", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>("ItemTotal"));
                                    __builder7.AddAttribute(275, "Type", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Syncfusion.Blazor.Grids.AggregateType>(Syncfusion.Blazor.Grids.AggregateType.Sum));
                                    __builder7.AddAttribute(276, "Format", "C2");
                                    __builder7.CloseComponent();
                                }
                                ));
                                __builder6.CloseComponent();
                            }
                            ));
                            __builder5.CloseComponent();
                        }
                        ));
                        // After this point the helper adds the component reference capture that
                        // fills Cart_Grid, so base methods can call into the grid instance.
                        __builder4.CloseComponent();
                    }
                    ), 277, (System.Action<Syncfusion.Blazor.Grids.SfGrid<CustomersdbShared.Models.CartItem>>)(__value => Cart_Grid = __value));
                }
                ));
                __builder2.CloseComponent();
                __builder2.AddMarkupContent(278, "\r\n    ");
                __builder2.OpenComponent<Syncfusion.Blazor.Popups.DialogButtons>(279);
                __builder2.AddAttribute(280, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                    __builder3.OpenComponent<Syncfusion.Blazor.Popups.DialogButton>(281);
                    // Closes the cart dialog and leaves the cart unchanged.
                    __builder3.AddAttribute(282, "Content", "Continue Shoppipng");
                    __builder3.AddAttribute(283, "OnClick", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.EventCallback<Microsoft.AspNetCore.Components.Web.MouseEventArgs>>(Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, CloseShoppingCartViewer)));
                    __builder3.CloseComponent();
                    __builder3.AddMarkupContent(284, "\r\n        ");
                    __builder3.OpenComponent<Syncfusion.Blazor.Popups.DialogButton>(285);
                    __builder3.AddAttribute(286, "Content", "Proceed to Checkout");
                    __builder3.AddAttribute(287, "IsPrimary", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(true));
                    // Checkout is bound to the primary button; it stays disabled while the cart
                    // has zero items, so Checkout is only reachable with at least one item.
                    __builder3.AddAttribute(288, "OnClick", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.EventCallback<Microsoft.AspNetCore.Components.Web.MouseEventArgs>>(Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, Checkout)));
                    __builder3.AddAttribute(289, "Disabled", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(CartStateProvider.ShoppingCart.ItemCount == 0));
                    __builder3.CloseComponent();
                }
                ));
                __builder2.CloseComponent();
                __builder2.AddMarkupContent(290, "\r\n    ");
                __builder2.OpenComponent<Syncfusion.Blazor.Popups.DialogAnimationSettings>(291);
                __builder2.AddAttribute(292, "Effect", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Syncfusion.Blazor.Popups.DialogEffect>(Syncfusion.Blazor.Popups.DialogEffect.None));
                __builder2.CloseComponent();
            }
            ));
            __builder.CloseComponent();
            // Category cards render only when the display list exists and holds at least one
            // category; an empty list shows no heading either.
            if (ProductCategoryDisplayList != null && ProductCategoryDisplayList.Count != 0)
            {
                __builder.OpenElement(293, "div");
                __builder.AddAttribute(294, "class", "container g-pt-50 g-pb-70");
                __builder.AddMarkupContent(295, "<div class=\"text-center mx-auto g-max-width-600 g-mb-50\"><h2 class=\"g-color-black mb-4\">Product Categories</h2></div>\r\n\r\n            ");
                __builder.OpenElement(296, "div");
                __builder.AddAttribute(297, "class", "row g-mx-minus-10");
                // Each iteration's pc is a fresh variable, so the click lambdas below capture the
                // card's own category rather than the last one. Cards carry no key, so on a
                // re-render they are matched to the previous cards by position.
                foreach (var pc in ProductCategoryDisplayList)
                {
                    __builder.OpenElement(298, "div");
                    __builder.AddAttribute(299, "class", "col-sm-6 col-md-4 g-px-10 g-mb-30");
                    __builder.OpenElement(300, "article");
                    __builder.AddAttribute(301, "class", "u-block-hover");
                    __builder.OpenElement(302, "div");
                    __builder.AddAttribute(303, "class", "g-bg-cover g-bg-white-gradient-opacity-v1--after");
                    // A category without a medium photo URL shows nophoto.jpg instead.
                    if (pc.DefaultPhotoUrlM == null)
                    {
                        __builder.AddMarkupContent(304, "<img class=\"d-flex align-items-end u-block-hover__main--mover-down\" src=\"/Images/nophoto.jpg\" alt=\"Image Description\">");
                    }
                    else
                    {
                        __builder.OpenElement(305, "img");
                        __builder.AddAttribute(306, "class", "d-flex align-items-end u-block-hover__main--mover-down");
                        __builder.AddAttribute(307, "src", pc.DefaultPhotoUrlM);
                        __builder.AddAttribute(308, "alt", "Image Description");
                        __builder.CloseElement();
                    }
                    __builder.CloseElement();
                    __builder.AddMarkupContent(309, "\r\n                            ");
                    __builder.OpenElement(310, "div");
                    __builder.AddAttribute(311, "class", "u-block-hover__additional--partially-slide-up text-center g-z-index-1 mt-auto");
                    __builder.OpenElement(312, "div");
                    __builder.AddAttribute(313, "class", "u-block-hover__visible g-pa-25");
                    __builder.OpenElement(314, "h2");
                    __builder.AddAttribute(315, "class", "h4 g-color-white g-font-weight-400 mb-3");
                    __builder.OpenElement(316, "a");
                    __builder.AddAttribute(317, "class", "u-link-v5 g-color-white g-color-primary--hover g-cursor-pointer");
                    __builder.AddAttribute(318, "href", "#");
                    // The lambda returns the Task from ProductCategoryClicked, so Blazor awaits it
                    // and re-renders after the category has been handled, not just when it starts.
                    __builder.AddAttribute<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(319, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, (Microsoft.AspNetCore.Components.Web.MouseEventArgs e) =>
                    {
                        return ProductCategoryClicked(pc.GlobalId);
                    }
                    ));

                    __builder.AddContent(320, pc.CategoryName);
                    __builder.CloseElement();
                    __builder.CloseElement();
                    __builder.AddMarkupContent(321, "\r\n                                    ");
                    __builder.OpenElement(322, "span");
                    __builder.AddAttribute(323, "class", "g-color-white-opacity-0_7 g-font-size-10 text-uppercase");
                    // The category description sits under the title in small uppercase text.
                    __builder.AddContent(324, pc.Description);
                    __builder.CloseElement();
                    __builder.CloseElement();
                    __builder.AddMarkupContent(325, "\r\n\r\n                                ");
                    __builder.OpenElement(326, "a");
                    __builder.AddAttribute(327, "class", "d-inline-block g-brd-bottom g-brd-white g-color-white g-font-weight-500 g-font-size-12 text-uppercase g-text-underline--none--hover g-mb-30");
                    __builder.AddAttribute(328, "href", "#");
                    // The View Products link does exactly what the title link does, passing the
                    // same GlobalId.
                    __builder.AddAttribute<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(329, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, (Microsoft.AspNetCore.Components.Web.MouseEventArgs e) =>
                    {
                        return ProductCategoryClicked(pc.GlobalId);
                    }
                    ));

                    __builder.AddContent(330, "View Products");
                    __builder.CloseElement();
                    __builder.CloseElement();
                    __builder.CloseElement();
                    __builder.CloseElement();
                }
                __builder.CloseElement();
                __builder.CloseElement();
            }
            // A null product list is the loading state and shows a spinner in place of the
            // products section.
            if (ProductListFiltered == null)
            {
                __builder.AddMarkupContent(331, "<div class=\"spinner\"></div>");
            }
            else if (ProductListFiltered.Count != 0)
            {
                // Reached only when the product list is non-null and non-empty; an empty list
                // renders no products section at all.
                __builder.OpenElement(332, "section");
                __builder.AddAttribute(333, "class", "container g-py-10");
                __builder.AddMarkupContent(334, "<div class=\"text-center mx-auto g-max-width-600 g-mb-50\"><h2 class=\"g-color-black mb-4\">Products</h2></div>\r\n\r\n    ");
                __builder.OpenElement(335, "div");
                __builder.AddAttribute(336, "class", "row g-mx-minus-10 g-mb-50");
                // One tile per product; as with the categories, each iteration's product is
                // captured separately by its click lambdas.
                foreach (var product in ProductListFiltered)
                {
                    __builder.OpenElement(337, "div");
                    __builder.AddAttribute(338, "class", "col-md-3");
                    __builder.OpenElement(339, "div");
                    __builder.AddAttribute(340, "class", "ibox");
                    __builder.OpenElement(341, "div");
                    __builder.AddAttribute(342, "class", "ibox-content product-box");
                    __builder.OpenElement(343, "div");
                    __builder.AddAttribute(344, "class", "product-imitation");
                    // Products without a small photo URL get the placeholder image; products with
                    // one also use their name as the alt text.
                    if (product.ProfilePhotoUrlS == null)
                    {
                        __builder.AddMarkupContent(345, "<img class=\"d-flex w-100\" src=\"/Images/nophoto.jpg\">");
                    }
                    else
                    {
                        __builder.OpenElement(346, "img");
                        __builder.AddAttribute(347, "class", "d-flex");
                        __builder.AddAttribute(348, "alt", product.Name);
                        __builder.AddAttribute(349, "src", product.ProfilePhotoUrlS);
                        __builder.CloseElement();
                    }
                    __builder.CloseElement();
                    __builder.AddMarkupContent(350, "\r\n                        ");
                    __builder.OpenElement(351, "div");
                    __builder.AddAttribute(352, "class", "product-desc");
                    __builder.OpenElement(353, "span");
                    __builder.AddAttribute(354, "class", "product-price");
                    // Stores that hide prices show "Request Quote" instead of an amount; a true
                    // value must be exact, so null counts as not hidden.
                    if (Store.StoreIsHidePrice == true)
                    {
                        __builder.AddContent(355, "Request Quote");
                    }
                    else
                    {
                        // Formats the sale price as currency with two decimals in the current
                        // culture, e.g. 12.5 becomes "$12.50" under en-US. Convert.ToDecimal
                        // returns 0 for a null object.
                        __builder.AddContent(356, Convert.ToDecimal(product.PricePerUnitSale).ToString("C2"));
                    }

                    __builder.CloseElement();
                    __builder.AddMarkupContent(357, "\r\n                            ");
                    __builder.OpenElement(358, "small");
                    __builder.AddAttribute(359, "class", "text-muted");
                    // The product type is shown as small muted text under the price.
                    __builder.AddContent(360, product.ProductType);
                    __builder.CloseElement();
                    __builder.AddMarkupContent(361, "\r\n                            ");
                    __builder.OpenElement(362, "a");
                    __builder.AddAttribute(363, "href", "#");
                    __builder.AddAttribute(364, "class", "product-name");
                    // Clicking the product name passes its GlobalId to OpenProductViewer, which is
                    // expected to set SelectedProduct and EnableProductViewer so the product
                    // dialog above appears.
                    __builder.AddAttribute<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(365, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, (Microsoft.AspNetCore.Components.Web.MouseEventArgs e) => {
                        OpenProductViewer(product.GlobalId);
                    }
                    ));
                    __builder.AddContent(366, product.Name);
                    __builder.CloseElement();
                    // Sku is shown only when it is neither null nor an empty string.
                    if (product.Sku != null && product.Sku != "")
                    {
                        __builder.OpenElement(367, "div");
                        __builder.AddAttribute(368, "class", "small m-t-xs");
                        __builder.AddMarkupContent(369, "\r\n                                        Sku: ");
                        __builder.AddContent(370, product.Sku);
                        __builder.CloseElement();
                    }

                    // Only stores whose StoreTransactionTypeId differs from 1 get an Add to Cart
                    // button on each tile.
                    if (Store.StoreTransactionTypeId != 1)
                    {
                        __builder.OpenElement(371, "div");
                        __builder.AddAttribute(372, "class", "m-t text-righ");
                        __builder.OpenComponent<Syncfusion.Blazor.Buttons.SfButton>(373);
                        __builder.AddAttribute(374, "CssClass", "e-primary");
                        // The click adds the product by GlobalId; the badge in the header updates
                        // when this component re-renders after the handler.
                        __builder.AddAttribute(375, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, e => AddToCart(product.GlobalId)));
                        __builder.AddAttribute(376, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder2) => {
                            __builder2.AddContent(377, "Add to Cart");
                        }
                        ));
                        __builder.CloseComponent();
                        __builder.CloseElement();
                    }

                    __builder.CloseElement();
                    __builder.CloseElement();
                    __builder.CloseElement();
                    __builder.CloseElement();
                }
                __builder.CloseElement();
                __builder.CloseElement();
            }
            // This style block is written at the end of every render.
            __builder.AddMarkupContent(378, "<style>\r\n    .ProductCategoryCard {\r\n        height: 180px;\r\n        margin: 16px;\r\n    }\r\n\r\n    .e-card > .e-card-image {\r\n        background-repeat: no-repeat;\r\n        min-height: 205px;\r\n    }\r\n\r\n    .newIcon {\r\n        background: #2CC000;\r\n        border-radius: 12px;\r\n        border-radius: 12px;\r\n        font-family: HelveticaNeue-Medium, 'Segoe UI';\r\n        font-weight: 500;\r\n        color: #ffffff;\r\n        margin-left: 16px;\r\n        font-size: 14px;\r\n        width: 58px;\r\n        height: 24px;\r\n        display: flex;\r\n        justify-content: center;\r\n        align-items: center;\r\n        letter-spacing: 0.4px;\r\n    }\r\n\r\n    .row-ProductCategory {\r\n        width: 80%;\r\n        margin: auto;\r\n    }\r\n\r\n    .e-card .e-card-content {\r\n        padding-top: 0px;\r\n    }\r\n</style>");
        }
    }
}
namespace __Blazor.BranoTro.Client.Components.StoreDetail
{
    #line hidden
    /// <summary>
    /// Holds the helper that lets the grid's item type be inferred from the data source passed in,
    /// here CartItem from ShoppingCart.Items.
    /// </summary>
    internal static class TypeInference
    {
        /// <summary>
        /// Each seq argument pairs with the attribute value after it, so the caller keeps control
        /// of the sequence numbers while the helper fixes the parameter names.
        /// </summary>
        public static void CreateSfGrid_0<TValue>(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder, int seq, int __seq0, global::System.String __arg0, int __seq1, global::System.Collections.Generic.IEnumerable<TValue> __arg1, int __seq2, global::System.Boolean __arg2, int __seq3, global::Microsoft.AspNetCore.Components.RenderFragment __arg3, int __seq4, global::System.Action<global::Syncfusion.Blazor.Grids.SfGrid<TValue>> __arg4)
        {
        // Opens SfGrid of TValue at the caller's sequence number; every attribute added below
        // belongs to this component until the matching CloseComponent.
        __builder.OpenComponent<global::Syncfusion.Blazor.Grids.SfGrid<TValue>>(seq);
        __builder.AddAttribute(__seq0, "ID", __arg0);
        __builder.AddAttribute(__seq1, "DataSource", __arg1);
        __builder.AddAttribute(__seq2, "AllowPaging", __arg2);
        // ChildContent carries the events, settings, columns and aggregates built by the caller.
        __builder.AddAttribute(__seq3, "ChildContent", __arg3);
        // Blazor calls this capture with the live component instance after rendering; the cast
        // restores its grid type before handing it to the caller's action, which stores it in
        // Cart_Grid.
        __builder.AddComponentReferenceCapture(__seq4, (__value) => { __arg4((global::Syncfusion.Blazor.Grids.SfGrid<TValue>)__value); });
        __builder.CloseComponent();
        }
    }
}
