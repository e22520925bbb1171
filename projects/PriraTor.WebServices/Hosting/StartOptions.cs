/*
 * Settings for WebServiceHost.Start: the listen address, plus the certificate file and password
 * used for HTTPS.
 */
namespace PriraTor.WebServices.Hosting
{
    public class StartOptions
    {
        public required string BaseAddress { get; init; }

        public required string SslCertificateFile { get; init; }

        public required string SslCertificatePassword { get; init; }
    }
}
