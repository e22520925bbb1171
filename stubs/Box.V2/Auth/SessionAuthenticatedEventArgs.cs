// Stands in for Box.V2.Auth.SessionAuthenticatedEventArgs of the Box .NET SDK: the session a repository authenticated.
using System;

namespace Box.V2.Auth
{
    public class SessionAuthenticatedEventArgs : EventArgs
    {
        public SessionAuthenticatedEventArgs(OAuthSession session)
        {
            Session = session;
        }

        public OAuthSession Session { get; }
    }
}
