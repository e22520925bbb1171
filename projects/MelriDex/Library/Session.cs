/*
 * Holds one login's parameters and its ticket. The session counts as authenticated while the
 * ticket is non-empty, and invalidating it clears the ticket and also the given credentials
 * provider, if one is passed.
 */
namespace PriraTor.Connectors.MelriDex.Library
{
    public class Session : ISession
    {
        public Session(SessionParameters parameters)
        {
            Parameters = parameters;
        }

        public SessionParameters Parameters { get; }

        public string AuthenticationTicket { get; set; }

        public bool IsAuthenticated => !string.IsNullOrEmpty(AuthenticationTicket);

        public void Invalidate(ICredentialsProvider credentials_provider)
        {
            AuthenticationTicket = null;
            credentials_provider?.Invalidate();
        }
    }
}
