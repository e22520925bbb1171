// Stands in for the WorkSite desktop client's dialogs (browse/open and save as), which are COM classes of the desktop
// client program, not of the SDK. The desktop client is not installed here: a dialog fails as an unregistered COM class does.
using System.Runtime.InteropServices;

namespace IManage
{
    public class ManDialog
    {
        public ManDialog(IManSession session, int owner_window) => throw NotRegistered();

        /// <summary>Lets the user pick a document, folder or workspace of the kinds asked for, below root (the whole database when null); null when cancelled.</summary>
        public object Browse(IManDatabase database, bool documents, bool folders, bool workspaces, IManFolder root) => throw NotRegistered();

        /// <summary>Lets the user complete the document's profile and choose its folder, then checks the file in; false when cancelled.</summary>
        public bool Save(IManDocument document, string path, imCheckinDisposition disposition) => throw NotRegistered();

        private static COMException NotRegistered() =>
            new COMException("Class not registered: the WorkSite desktop client's dialogs are not installed", unchecked((int)0x80040154));
    }
}
