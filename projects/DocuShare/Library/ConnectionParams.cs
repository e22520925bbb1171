/*
 * Holds the server, domain, credentials and proxy address for a DocuShare connection, and compares
 * two such sets field by field.
 */
namespace PriraTor.Connectors.DocuShare.Library
{
    public class ConnectionParams
    {
        public string Server { get; set; }
        public string Domain { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public string ProxyAddress { get; set; }

        /// <summary>
        /// True only when all five strings match by ordinal ==, with the password included and null
        /// equal to null; a null argument throws NullReferenceException.
        /// </summary>
        public bool EqualTo(ConnectionParams connection_info)
        {
            bool result = true;
            result &= (this.Server == connection_info.Server);
            result &= (this.Domain == connection_info.Domain);
            result &= (this.Username == connection_info.Username);
            result &= (this.Password == connection_info.Password);
            result &= (this.ProxyAddress == connection_info.ProxyAddress);
            return result;
        }
    }
}
