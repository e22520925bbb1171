// Stands in for TheServer of the Therefore.API COM interop (TheAPI.dll). Logging in, listing categories and the
// selection dialogs are the Therefore client's work; without the client they fail as an unregistered COM class does.
using System.Collections;
using System.Runtime.InteropServices;

namespace Therefore.API
{
    public class TheServer
    {
        /// <summary>What every call that needs the Therefore client throws here.</summary>
        internal static COMException NoClient() => new COMException("The Therefore client (TheAPI.dll) is not installed", unchecked((int)0x80040154));

        /// <summary>Never true: this stand-in cannot log in.</summary>
        public bool Connected { get; }

        public void Connect(TheClientType client_type) => throw NoClient();

        public void Connect(TheClientType client_type, string user, string password) => throw NoClient();

        public void Disconnect(bool force) { }

        public IEnumerable GetCategories(ThePermissionType permission) => throw NoClient();

        public int ShowCategorySelectionDialog(ThePermissionType permission, int parent_hwnd, out string category_name) => throw NoClient();

        public int ShowCaseDefinitionSelectionDialog() => throw NoClient();
    }

    public class TheFolderItem
    {
        public string Name { get; }
    }
}
