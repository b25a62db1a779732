using BranoTro.Client.Pages.Products;
using BranoTro.Shared;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using Syncfusion.Blazor.SplitButtons;
using Blazored.LocalStorage;

namespace BranoTro.Client.Components
{
    public partial class ProductViewer : ProductViewerBase
    {


    }
}
