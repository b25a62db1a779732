// Stand-in for Syncfusion Blazor's menu types: the item, the selection event and its holder.
using Microsoft.AspNetCore.Components;

namespace Syncfusion.Blazor.Navigations
{
    public class MenuItem
    {
        public string Text { get; set; } = "";
        public string Id { get; set; } = "";
        public List<MenuItem>? Items { get; set; }
    }

    public class MenuEventArgs<TValue>
    {
        public TValue? Item { get; set; }
    }

    public class MenuEvents<TValue> : ChildComponent
    {
        [Parameter] public EventCallback<MenuEventArgs<TValue>> ItemSelected { get; set; }
    }
}
