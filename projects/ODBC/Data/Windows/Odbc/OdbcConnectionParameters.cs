namespace PriraTor.Connectors.Odbc.Data.Windows.Odbc
{
    /// <summary>
    /// What an ODBC connection is opened with: the data source name, the credentials, more connection string settings and
    /// the connection timeout in seconds (0 is unlimited).
    /// </summary>
    internal class OdbcConnectionParameters
    {
        public string DataSource { get; set; }

        public string UserId { get; set; }

        public string Password { get; set; }

        public string Suffix { get; set; }

        public int Timeout { get; set; }
    }
}
