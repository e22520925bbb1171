/*
 * Builds a RequestContext from the plugin host's shared contracts.
 */
using PriraTor.PluginHost.Shared.PluginHostServices.Contracts;

namespace PriraTor.Integrations.Plugins;

internal interface IRequestContextFactory
{
    RequestContext Create();
}
