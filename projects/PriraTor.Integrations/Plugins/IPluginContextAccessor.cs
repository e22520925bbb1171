/*
 * Exposes the current plugin context, which is null when none is set.
 */
namespace PriraTor.Integrations.Plugins;

public interface IPluginContextAccessor
{
    IPluginContext? PluginContext { get; }
}
