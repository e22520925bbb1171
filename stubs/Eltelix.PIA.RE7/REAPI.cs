// Stands in for the RE7 API session object (BBREAPI7.REAPI): Init opens the database file of that number and checks
// the user name and password against its users. No serial number is valid: as the API does without a valid serial, Init
// fails with the invalid-serial error until a test sets Unlocked.
using System.Linq;

namespace BBREAPI7
{
    public class REAPI : IBBDisposable
    {
        public IBBSessionContext SessionContext { get; private set; }
        public string LastErrorMessage { get; private set; }

        /// <summary>Set by the tests only (no serial, setting or file sets it): Init refuses until then.</summary>
        internal static bool Unlocked { get; set; }

        public bool Init(string serial_number, string user_name, string password, int database_number, string vendor, object mode)
        {
            if (!Unlocked)
            {
                LastErrorMessage = "Invalid API serial number";
                return false;
            }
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
