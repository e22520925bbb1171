namespace PriraTor.Connectors.RaisersEdge.Common
{
    /// <summary>
    /// The resolved login of one session: SessionManager reuses a session only when all three match.
    /// </summary>
    internal class ConnectionSettings
    {
        public ConnectionSettings(string user_name, string password, int database_number)
        {
            UserName = user_name;
            Password = password;
            DatabaseNumber = database_number;
        }

        public string UserName { get; }
        public string Password { get; }
        public int DatabaseNumber { get; }
    }
}
