using PriraTor.Connectors.VelviNix.Ecm.Authentication;

namespace PriraTor.Connectors.VelviNix.Ecm.Library
{
    /// <summary>
    /// Sign-in with a user name and password (both empty selects the DAS client's single sign-on).
    /// </summary>
    public class BasicAuthenticationOptions : IAuthenticationOptions
    {
        public AuthenticationMethods Type => AuthenticationMethods.Default;

        public string Username { get; set; }

        public string Password { get; set; }
    }
}
