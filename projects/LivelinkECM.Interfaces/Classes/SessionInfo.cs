namespace LivelinkECM.Interfaces.Classes
{
    /// <summary>
    /// A signed-in session: its token and the server address, for the records-management and
    /// security-clearance handlers that call the server on the same session.
    /// </summary>
    public class SessionInfo
    {
        public SessionInfo(string authentication_token, string host)
        {
            AuthenticationToken = authentication_token;
            Host = host;
        }

        public string AuthenticationToken { get; private set; }
        public string Host { get; private set; }
    }
}
