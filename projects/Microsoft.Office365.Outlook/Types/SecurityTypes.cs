/*
 * Connection security choices numbered 0 to 2: none, explicit or implicit SSL/TLS.
 */
namespace PriraTor.Connectors.Microsoft.Office365.Outlook.Types;

internal enum SecurityTypes
{
    NoSecurity,
    ExplicitSSLTLS,
    ImplicitSSLTLS
};
