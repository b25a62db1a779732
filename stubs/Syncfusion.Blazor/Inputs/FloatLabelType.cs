// Stand-in for Syncfusion Blazor's FloatLabelType: whether a box's placeholder stands above it.
namespace Syncfusion.Blazor.Inputs
{
    public enum FloatLabelType
    {
        Never,
        Always
    }
}
