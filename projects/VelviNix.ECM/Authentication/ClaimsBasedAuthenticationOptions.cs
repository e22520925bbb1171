using PriraTor.Connectors.VelviNix.Ecm.Library;

namespace PriraTor.Connectors.VelviNix.Ecm.Authentication
{
    /// <summary>
    /// Sign-in through the server's SAML (claims-based) login page.
    /// </summary>
    public class ClaimsBasedAuthenticationOptions : IAuthenticationOptions
    {
        public AuthenticationMethods Type => AuthenticationMethods.ClaimsBased;
    }
}
