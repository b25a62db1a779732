/*
 * Keeps the Store passed in by its parent; initialization does no further work.
 */
using CustomersdbShared.Models;
using Microsoft.AspNetCore.Components;

namespace BranoTro.Client.Components
{
    public class AboutUsViewerBase : ComponentBase
    {
        [Parameter]
        public Store Store { get; set; }

        protected override void OnInitialized()
        {
        }
    }
}
