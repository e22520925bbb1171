namespace PriraTor.Connectors.PriraTorServer;

/// <summary>
/// Makes the handler that authenticates each request of a new client pipeline; null when none is needed.
/// </summary>
public interface IAuthenticationHandlerFactory
{
    DelegatingHandler Create();
}
