/*
 * Declares the contract a service connector implements. It has identity properties, lifecycle
 * calls that take an IBasicContext (registering actions, loading into a service collection,
 * unloading, heartbeat), and per-request calls that take an IContext and the connection settings
 * (defining settings, describing interactive sign-in, checking a user's authorisation).
 */
using Microsoft.Extensions.DependencyInjection;
using PriraTor.Connectors.Sdk.Service.Authorisation;

namespace PriraTor.Connectors.Sdk.Service;

/// <summary>A service connector, as the hosts (053, 031) call it.</summary>
public interface IConnector
{
    string Id { get; }

    string DisplayName { get; }

    string Description { get; }

    /// <summary>
    /// The connector adds its action providers through the given IConnectorActions, using
    /// RegisterType with a factory for each provider.
    /// </summary>
    void RegisterActions(IBasicContext context, IConnectorActions actions);

    bool Load(IBasicContext context, IServiceCollection service_collection);

    bool Unload(IBasicContext context);

    bool Heartbeat(IBasicContext context);

    bool SettingDefinitions(IContext context, ISettings connection_settings);

    /// <summary>Fills authorisation_parameters with how the user signs in.</summary>
    bool InteractiveAuthorisationParameters(IContext context, ISettings connection_settings, InteractiveAuthorisationParameters authorisation_parameters);

    /// <summary>
    /// The result reports the outcome of the check as an ActionResult rather than a bool, unlike
    /// the other calls.
    /// </summary>
    ActionResult CheckUserAuth(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation);
}
