// Stands in for the RE7 API session object (BBREAPI7.REAPI): Init opens the database file of that number and checks
// the user name and password against its users; the serial number is not checked.
using System.Linq;

namespace BBREAPI7
{
    public class REAPI : IBBDisposable
    {
        public IBBSessionContext SessionContext { get; private set; }
        public string LastErrorMessage { get; private set; }

        public bool Init(string serial_number, string user_name, string password, int database_number, string vendor, object mode)
        {
            var store = Store.Open(database_number);
            if (store == null)
            {
                LastErrorMessage = $"Database {database_number} does not exist";
                return false;
            }
            var user = store.Root.Elements("user").FirstOrDefault(u => (string)u.Attribute("name") == user_name && (string)u.Attribute("password") == password);
            if (user == null)
            {
                LastErrorMessage = "Invalid user name or password";
                return false;
            }
            SessionContext = new SessionContext(store, (int)user.Attribute("id"));
            return true;
        }

        public void CloseDown() { SessionContext = null; }
    }
}
