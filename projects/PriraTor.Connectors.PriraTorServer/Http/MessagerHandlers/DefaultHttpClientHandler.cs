using System.Net.Http;
using System.Security.Cryptography.X509Certificates;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.PriraTorServer.Http.MessagerHandlers;

public class DefaultHttpClientHandler : HttpClientHandler
{
    private readonly ILogger _logger;

    public bool IgnoreSslCertificateErrors { get; set; }

    public DefaultHttpClientHandler(ILogger logger)
    {
        _logger = logger;
        // None lets the operating system choose the TLS protocol version.
        SslProtocols = System.Security.Authentication.SslProtocols.None;
        ServerCertificateCustomValidationCallback = ValidateSslCertificate;
    }

    /// <summary>
    /// Accepts the certificate when there are no policy errors, or when IgnoreSslCertificateErrors
    /// is set. Otherwise it logs the errors and rejects the certificate.
    /// </summary>
    private bool ValidateSslCertificate(object sender, X509Certificate? certificate, X509Chain? chain, System.Net.Security.SslPolicyErrors ssl_policy_errors)
    {
        // 1. If there are no ssl policy errors return true.
        // 2. If we have choose to ignore ssl policy errors we return true, so we allow untrusted certificates.
        if (ssl_policy_errors != System.Net.Security.SslPolicyErrors.None && !IgnoreSslCertificateErrors)
        {
            _logger.LogWarning("SSL certificate validation failed: Error={Errors} Certificate={CertificateInfo}", ssl_policy_errors, certificate?.ToString(false));
            return false;
        }
        return true;
    }
}
