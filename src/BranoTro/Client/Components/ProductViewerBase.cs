/*
 * Takes a Product and the Store it belongs to as parameters from its parent and does no work of
 * its own during initialization.
 */
using CustomersdbShared.Models;
using Microsoft.AspNetCore.Components;
using System.Net.Http.Json;
using System.Text.Json.Serialization;

namespace BranoTro.Client.Components
{
    public class ProductViewerBase : ComponentBase
    {

        [Parameter]
        public Product Product { get; set; }


        [Parameter]
        public Store Store { get; set; }



        protected override void OnInitialized()
        {

        }
    }
}
