// Stand-in for Syncfusion Blazor's dialog parts: the templates, the buttons' holder and the
// animation settings, which register with their SfDialog.
using Microsoft.AspNetCore.Components;

namespace Syncfusion.Blazor.Popups
{
    public enum DialogEffect
    {
        None,
        Fade
    }

    public class DialogTemplates : ChildComponent
    {
        [Parameter] public RenderFragment? Header { get; set; }
        [Parameter] public RenderFragment? Content { get; set; }
    }

    /// <summary>Its buttons are rendered in the dialog's footer, while the dialog is shown.</summary>
    public class DialogButtons : ChildComponent
    {
        [Parameter] public RenderFragment? ChildContent { get; set; }
    }

    public class DialogAnimationSettings : ChildComponent
    {
        [Parameter] public DialogEffect Effect { get; set; }
    }
}
