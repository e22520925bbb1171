using Microsoft.Extensions.DependencyInjection;

namespace PriraTor.Connectors.Sdk.Client;

/// <summary>A client connector as the hosts call it.</summary>
public interface IConnector
{
    string Id { get; }

    string DisplayName { get; }

    string Description { get; }

    string DocumentationPath { get; }

    void RegisterActions(IBasicContext context, IConnectorActions actions);

    bool SettingDefinitions(IContext context, ISettings connection_settings);

    /// <summary>Called after RegisterActions; services the connector adds are resolvable through IContext.GetService.</summary>
    ActionResult Load(IBasicContext context, IServiceCollection service_collection);

    ActionResult Unload(IBasicContext context);

    ActionResult Heartbeat(IBasicContext context);
}
