/*
 * Settings for reaching the server: its base URL, the authentication type with its options, and
 * whether SSL certificate errors are ignored.
 */
using System;
using PriraTor.Connectors.ObjectiveWebTalkPlus.Authentication;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus
{
    public class ConnectionOptions
    {
        public Uri ServerUrl { get; set; }
        public AuthenticationTypes AuthenticationType { get; set; }
        public IAuthenticationOptions AuthenticationOptions { get; set; }
        public bool IgnoreSslCertificateErrors { get; set; }
    }
}
