using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using Blazored.LocalStorage;

namespace BranoTro.Client.Components
{
    public partial class ProductViewer : ProductViewerBase
    {


    }
}
