/*
 * Creates a client for any requested service type that is a reference type.
 */
using System.Diagnostics.CodeAnalysis;

namespace PriraTor.Integrations.Plugins;

internal interface IPluginHostServiceClientFactory
{
    TService Create<TService>() where TService : class;
}
