// Stand-in for Syncfusion Blazor: the service registration and the plumbing by which child
// components (columns, events, field settings, templates) register with the component around them.
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.DependencyInjection;

namespace Syncfusion.Blazor
{
    public static class SyncfusionBlazorServiceCollectionExtensions
    {
        /// <summary>The stand-in components need no services.</summary>
        public static IServiceCollection AddSyncfusionBlazor(this IServiceCollection services)
        {
            return services;
        }
    }

    /// <summary>A component that child components register with; it renders again after each.</summary>
    public interface IChildHost
    {
        void Register(object child);
    }

    /// <summary>A child that renders nothing and registers itself with the host around it.</summary>
    public abstract class ChildComponent : ComponentBase
    {
        [CascadingParameter]
        public IChildHost? Host { get; set; }

        protected override void OnInitialized()
        {
            Host?.Register(this);
        }
    }

    internal static class FieldReader
    {
        /// <summary>The named property of item, or item itself when no name is given.</summary>
        public static object? Read(object? item, string? field)
        {
            return field == null ? item : item?.GetType().GetProperty(field)?.GetValue(item);
        }

        public static string? Format(object? value, string? format)
        {
            return value is IFormattable formattable && format != null ? formattable.ToString(format, System.Globalization.CultureInfo.CurrentCulture) : value?.ToString();
        }
    }
}
