namespace PriraTor.Connectors.LorroTraSolutions.PracticeManagement.Common
{
    /// <summary>
    /// The connection settings of the practice-management server, as the connector reads them.
    /// </summary>
    public class ConnectionParams
    {
        public string ServerUrl { get; set; }

        public string Database { get; set; }

        public string Username { get; set; }

        public string Password { get; set; }

        /// <summary>
        /// A server url, a database and a user name are needed before connecting; the password may be blank.
        /// </summary>
        public bool IsValid()
        {
            return !string.IsNullOrWhiteSpace(ServerUrl) && !string.IsNullOrWhiteSpace(Database) && !string.IsNullOrWhiteSpace(Username);
        }
    }
}
