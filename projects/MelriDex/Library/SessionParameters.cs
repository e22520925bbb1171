using System;

namespace PriraTor.Connectors.MelriDex.Library
{
    /// <summary>
    /// The server and the identity a session logs in with.
    /// </summary>
    public class SessionParameters
    {
        public Uri ServiceBaseUrl { get; set; }

        public AuthenticationTypes AuthenticationType { get; set; }

        public string UserName { get; set; }

        public string Password { get; set; }

        /// <summary>
        /// Set when the password is the server's trusted password: the user the session acts as.
        /// </summary>
        public string ImpersonateUser { get; set; }

        /// <summary>
        /// Whether two sessions would log in to the same server as the same user, so one can stand for the other.
        /// </summary>
        public static bool AreEqual(SessionParameters a, SessionParameters b)
        {
            return a.ServiceBaseUrl == b.ServiceBaseUrl
                && a.AuthenticationType == b.AuthenticationType
                && string.Equals(a.UserName, b.UserName, StringComparison.OrdinalIgnoreCase)
                && a.Password == b.Password
                && string.Equals(a.ImpersonateUser, b.ImpersonateUser, StringComparison.OrdinalIgnoreCase);
        }
    }
}
