/*
 * Connection security modes: none, explicit SSL/TLS, or implicit SSL/TLS.
 */
namespace Pop3Connector.Types
{
    internal enum SecurityTypes
    {
        NoSecurity = 0,
        ExplicitSSLTLS = 1,
        ImplicitSSLTLS = 2
    }
}
