/*
 * Holds the server, database and credentials for one session, and compares parameter sets so the
 * pool can reuse a session opened with matching values.
 */
using System;

namespace PriraTor.Connectors.WorkSite.Library
{
    internal class ConnectParameters
    {
        public string Server { get; set; }

        public string Username { get; set; }

        public string Password { get; set; }

        public string Database { get; set; }

        /// <summary>
        /// True only when both the username and the password are null or empty, so supplying either
        /// one alone selects an explicit login.
        /// </summary>
        public bool UseTrustedLogin()
        {
            return string.IsNullOrEmpty(this.Username) && string.IsNullOrEmpty(this.Password);
        }

        /// <summary>
        /// Server and Database match case-insensitively in the current culture, while Username and
        /// Password must match exactly. A null argument throws rather than returning false.
        /// </summary>
        public bool Equals(ConnectParameters obj)
        {
            if (obj == null)
                throw new ArgumentNullException(nameof(obj));

            return string.Equals(obj.Server, Server, StringComparison.CurrentCultureIgnoreCase)
                   && string.Equals(obj.Database, Database, StringComparison.CurrentCultureIgnoreCase)
                   && string.Equals(obj.Username, Username)
                   && string.Equals(obj.Password, Password);
        }

        /// <summary>
        /// The password is left out of this text.
        /// </summary>
        public override string ToString()
        {
            return $"Server={Server} Database={Database} Username={Username}";
        }
    }
}
