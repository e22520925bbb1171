using System;
using System.ServiceModel;

namespace PriraTor.Plugins.LivelinkECM.Connectors.WebServices
{
    /// <summary>
    /// The binding the Records Management and Security Clearance handlers call the server with: as the
    /// connection's, SSL when the host is https and Windows credentials when it signed in with them.
    /// </summary>
    internal static class ModuleBinding
    {
        public static BasicHttpBinding Create(string host, bool use_windows_authentication)
        {
            bool use_ssl = host.StartsWith("https", StringComparison.OrdinalIgnoreCase);
            var binding = new BasicHttpBinding(use_ssl ? BasicHttpSecurityMode.Transport
                : use_windows_authentication ? BasicHttpSecurityMode.TransportCredentialOnly : BasicHttpSecurityMode.None);
            binding.Security.Transport.ClientCredentialType = use_windows_authentication ? HttpClientCredentialType.Windows : HttpClientCredentialType.None;
            binding.MaxReceivedMessageSize = int.MaxValue;
            return binding;
        }
    }
}
