/*
 * Describes one database login and builds a connection string from its four parts.
 */
using SD = NorraTo.Storage.Database;

namespace BriteVex
{
    public class Database
    {
        public string Server { get; private set; }
        public string DatabaseName { get; private set; }
        public string UserID { get; private set; }
        public string Password { get; private set; }
        /// <summary>
        /// Built fresh on every get, with a 35-second connect timeout. For example, name "Main" on
        /// server "srv" gives "server=srv;uid=...;pwd=...;database=Main;Connect Timeout=35".
        /// </summary>
        public string ConnectionString
        {
            get
            {
                return "server=" + this.Server + ";" +
                       "uid=" + this.UserID + ";" +
                       "pwd=" + this.Password + ";" +
                       "database=" + this.DatabaseName + ";" +
                       "Connect Timeout=35";
            }
        }

        /// <summary>
        /// Takes the database name first, ahead of the server. Any null argument is stored as an
        /// empty string, so none of the four properties is ever null.
        /// </summary>
        public Database(string name, string server, string userID, string password)
        {
            this.Server = server != null ? server : string.Empty;
            this.DatabaseName = name != null ? name : string.Empty;
            this.UserID = userID != null ? userID : string.Empty;
            this.Password = password != null ? password : string.Empty;
        }
    }
}
