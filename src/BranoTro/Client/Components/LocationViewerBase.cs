/*
 * Shows a store's location on a map by passing the store's coordinates, zoom level and name to a
 * browser-side script once the component has first rendered.
 */
using CustomersdbShared.Models;
using Microsoft.AspNetCore.Components;
using Microsoft.JSInterop;
using System.Threading.Tasks;

namespace BranoTro.Client.Components
{
    public class LocationViewerBase : ComponentBase
    {
        [Parameter]
        public Store Store { get; set; }

        [Inject]
        public IJSRuntime jsRuntime { get; set; }

        protected override void OnInitialized()
        {
            
        }

        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            if (firstRender)
            {
                // The anonymous object is serialized to JSON, so the property names lat, lng,
                // mapzoom and mapmarkertitle must match what initGoogleMap reads; it runs only on
                // the first render, so later renders never rebuild the map.
                await jsRuntime.InvokeVoidAsync("initGoogleMap", new
                {
                    lat = Store.PhysicalMapLat,
                    lng = Store.PhysicalMapLng,
                    mapzoom = Store.PhysicalMapZoom,
                    mapmarkertitle = Store.Name,
                });
            }
        }
    }
}
