using global::LivelinkECM.Interfaces;

namespace PriraTor.Plugins.LivelinkECM
{
    /// <summary>
    /// The settings a connection was made with, read from the connection parameters; the server version is
    /// 10.0 and the modules are off unless a parameter says otherwise.
    /// </summary>
    internal class ConnectionInfo
    {
        public ServerVersions ServerVersion { get; set; } = ServerVersions.V10_0;
        public string Host { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public string ImpersonateUser { get; set; }
        public AuthenticationTypes AuthenticationType { get; set; }
        public string OTDSServiceUrl { get; set; }
        public bool UseRecordsManagement { get; set; }
        public RecordsManagmentVersions RecordsManagementVersion { get; set; }
        public bool UseSecurityClearance { get; set; }
        public SecurityClearanceVersions SecurityClearanceVersion { get; set; }

        /// <summary>
        /// The user name and password were typed at the logon prompt.
        /// </summary>
        public bool PromptedForLogin { get; set; }
    }
}
