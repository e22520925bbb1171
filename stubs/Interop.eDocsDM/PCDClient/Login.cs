// Stands in for the PCDLogin of the eDOCS DM client: checks the user's password in the library's people and opens
// a session (DST) there.
namespace Interop.eDocsDM.PCDClient
{
    public abstract class Login : PCDObject
    {
        private string _library;
        private string _user;
        private string _password;

        public int AddLogin(int sNetworkType, string zLibName, string zUserName, string zPassword)
        {
            (_library, _user, _password) = (zLibName, zUserName, zPassword);
            return Succeed();
        }

        public int Execute()
        {
            if (_user == null)
                return Fail("No login was added.");
            var library = DmStore.Library(_library);
            if (library == null)
                return Fail($"Library '{_library}' not found.");
            var password = DmStore.Password(library, _user);
            if (password == null || password != _password)
                return Fail($"Invalid user name or password for library '{library}'.");
            _library = library;
            _dst = DmStore.OpenSession(library);
            return Succeed();
        }

        public string GetDST() => _dst;

        public string GetLoginLibrary() => _library;
    }
}
