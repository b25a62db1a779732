// Stand-in for Syncfusion Blazor's grid types: the action event, the settings, the command and
// aggregate columns, and the containers that only pass their content on.
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace Syncfusion.Blazor.Grids
{
    public enum Action
    {
        Delete
    }

    public enum TextAlign
    {
        Left,
        Center,
        Right
    }

    public enum WrapMode
    {
        Both
    }

    public enum CommandButtonType
    {
        Delete
    }

    public enum AggregateType
    {
        Sum
    }

    public class ActionEventArgs<T>
    {
        public Action RequestType { get; set; }
        public T? Data { get; set; }
    }

    public class CommandButtonOptions
    {
        public string? IconCss { get; set; }
        public string? CssClass { get; set; }
    }

    public class GridEvents<TValue> : ChildComponent
    {
        [Parameter] public EventCallback<ActionEventArgs<TValue>> OnActionBegin { get; set; }
    }

    public class GridTextWrapSettings : ChildComponent
    {
        [Parameter] public WrapMode WrapMode { get; set; }
    }

    public class GridEditSettings : ChildComponent
    {
        [Parameter] public bool AllowDeleting { get; set; }
    }

    public class GridCommandColumn : ChildComponent
    {
        [Parameter] public string? Title { get; set; }
        [Parameter] public CommandButtonType Type { get; set; }
        [Parameter] public CommandButtonOptions? ButtonOption { get; set; }
    }

    public class GridAggregateColumn : ChildComponent
    {
        [Parameter] public string? Field { get; set; }
        [Parameter] public AggregateType Type { get; set; }
        [Parameter] public string? Format { get; set; }
    }

    /// <summary>A container: renders its content, nothing of its own.</summary>
    public abstract class GridContainer : ComponentBase
    {
        [Parameter] public RenderFragment? ChildContent { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.AddContent(0, ChildContent);
        }
    }

    public class GridColumns : GridContainer { }

    public class GridCommandColumns : GridContainer { }

    public class GridAggregates : GridContainer { }

    public class GridAggregate : GridContainer { }

    public class GridAggregateColumns : GridContainer { }
}
