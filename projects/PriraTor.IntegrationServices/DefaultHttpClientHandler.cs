using System.Net.Http;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using Microsoft.Extensions.Logging;

namespace PriraTor.IntegrationServices;

internal class DefaultHttpClientHandler : HttpClientHandler
{
    private readonly ILogger _logger;

    /// <summary>
    /// Read on each handshake, so changing it affects later connections only.
    /// </summary>
    public bool IgnoreSslCertificateErrors { get; set; }

    public DefaultHttpClientHandler(ILogger logger)
    {
        _logger = logger;

        // let the operating system choose the protocol
        SslProtocols = SslProtocols.None;

        // Every request through this handler runs this callback instead of the default validation.
        ServerCertificateCustomValidationCallback = ValidateSslCertificate;
    }

    /// <summary>
    /// SSL certificate validation callback.
    /// </summary>
    /// <param name="request">The request message.</param>
    /// <param name="certificate">The returned certificate.</param>
    /// <param name="chain">The certificate chain for the returned certificate.</param>
    /// <param name="ssl_policy_errors">A <see cref="System.Net.Security.SslPolicyErrors"/> bit flag indicating any policy errors.</param>
    /// <returns><c>true</c> if the certificate is trusted; otherwise, <c>false</c>.</returns>
    private bool ValidateSslCertificate(HttpRequestMessage request, X509Certificate? certificate, X509Chain? chain, System.Net.Security.SslPolicyErrors ssl_policy_errors)
    {
        // A certificate passes if the platform found no policy errors, or if
        // IgnoreSslCertificateErrors is set, in which case every certificate is accepted.
        if (ssl_policy_errors != System.Net.Security.SslPolicyErrors.None && !IgnoreSslCertificateErrors)
        {
            // The certificate is logged in short form and may be null when the server sent none.
            _logger.LogWarning("SSL certificate validation failed: Error={0} Certificate={1}",
                ssl_policy_errors, certificate?.ToString(fVerbose: false));

            return false;
        }

        return true;
    }
}
