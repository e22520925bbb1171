/*
 * Disposable context over a connector's service-side action descriptors. Its calls take the
 * caller's context and connection settings to check user authorisation against client
 * authorisation data, apply connection settings, or handle interactive authorisation parameters.
 */
using PriraTor.Connectors.Manifest.Service;
using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.Sdk.Service.Authorisation;

namespace PriraTor.Integrations.Connectors.Service;

public interface IOperationContext : IDisposable
{
    IReadOnlyList<IActionDescriptor> ActionDescriptors { get; }

    ActionResult CheckUserAuth(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation);

    bool ConnectionSettings(IContext context, ISettings connection_settings);

    bool InteractiveAuthorisationParameters(IContext context, ISettings connection_settings, InteractiveAuthorisationParameters authorisation_parameters);
}
