using PriraTor.Connectors.PriraTorServer.Authentication;

namespace PriraTor.Connectors.PriraTorServer.Client;

/// <summary>
/// The connection settings as parsed; a record, so equal settings find the session made with them.
/// </summary>
public record ConnectionOptions
{
    public Uri BaseAddress { get; set; }

    public AuthenticationTypes AuthenticationType { get; set; }

    public IAuthenticationOptions AuthenticationOptions { get; set; }

    public bool IgnoreSslCertificateErrors { get; set; }
}
