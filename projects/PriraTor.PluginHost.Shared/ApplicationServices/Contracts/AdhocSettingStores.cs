/*
 * Selects the ad hoc setting store, global or local to the plugin context.
 */
namespace PriraTor.PluginHost.Shared.ApplicationServices.Contracts;

public enum AdhocSettingStores
{
    Global,
    Local
}
