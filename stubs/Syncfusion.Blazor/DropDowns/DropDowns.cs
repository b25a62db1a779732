// Stand-in for Syncfusion Blazor's drop-down types: the change event, the event holders and the
// field settings that SfDropDownList and SfAutoComplete read.
using Microsoft.AspNetCore.Components;

namespace Syncfusion.Blazor.DropDowns
{
    public class ChangeEventArgs<TValue, TItem>
    {
        public TValue? Value { get; set; }
    }

    public class DropDownListEvents<TValue, TItem> : ChildComponent
    {
        [Parameter] public EventCallback<ChangeEventArgs<TValue, TItem>> ValueChange { get; set; }
    }

    public class AutoCompleteEvents<TValue, TItem> : ChildComponent
    {
        [Parameter] public EventCallback<ChangeEventArgs<TValue, TItem>> ValueChange { get; set; }
    }

    public class DropDownListFieldSettings : ChildComponent
    {
        [Parameter] public string? GroupBy { get; set; }
        [Parameter] public string? Value { get; set; }
        [Parameter] public string? Text { get; set; }
    }

    public class AutoCompleteFieldSettings : ChildComponent
    {
        [Parameter] public string? Value { get; set; }
    }
}
