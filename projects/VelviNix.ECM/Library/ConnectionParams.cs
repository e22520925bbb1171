namespace PriraTor.Connectors.VelviNix.Ecm.Library
{
    /// <summary>
    /// What a client signs in with, read from the connection settings.
    /// </summary>
    public class ConnectionParams
    {
        public string Server { get; set; }

        /// <summary>The CMIS repository id (the DAS client has none).</summary>
        public string Repository { get; set; }

        public IAuthenticationOptions AuthenticationOptions { get; set; }

        /// <summary>The ECM settings (document schema) file.</summary>
        public string SettingsPath { get; set; }
    }
}
