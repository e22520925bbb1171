using PriraTor.Connectors.Manifest.Client;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Integrations.Authentication.OAuth2;

namespace PriraTor.Integrations.Connectors.Client;

/// <summary>
/// Disposable; dispose it when done so the resources it holds are released.
/// </summary>
public interface IOperationContext : IDisposable
{
    /// <summary>
    /// Descriptors filtered by interface type and id in IOperationContextExtensions.
    /// </summary>
    IReadOnlyList<IActionDescriptor> ActionDescriptors { get; }

    /// <summary>
    /// Returns a bool for the given context and connection settings.
    /// </summary>
    bool ConnectionSettings(IContext context, ISettings connection_settings);

    /// <summary>
    /// Gets OAuth2 options for the given connection settings.
    /// </summary>
    OAuth2AuthenticationOptions GetAuthenticationOptions(IContext context, ISettings connection_settings);

    // True if the connector can perform a test connection using the current settings.
    bool ConnectionTestable { get; }

    /// <summary>
    /// Attempts to test the connector using the provided context and settings.
    /// </summary>
    /// <param name="context">The operation context for the action.</param>
    /// <param name="connection_settings">The connection settings to use for testing.</param>
    /// <param name="cancellation_token">A cancellation token.</param>
    /// <returns>True if the test was successful; otherwise false.</returns>
    Task<(bool success, string message)> TestConnection(IContext context, ISettings connection_settings, CancellationToken cancellation_token);
}
