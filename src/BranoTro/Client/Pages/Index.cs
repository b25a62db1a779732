using Microsoft.AspNetCore.Components;

namespace BranoTro.Client.Pages
{
    [Route("/{StoreId}")]
    [Route("/")]
    public partial class Index : IndexBase
    {

    }
}
