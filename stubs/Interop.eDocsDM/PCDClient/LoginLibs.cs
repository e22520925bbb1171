// Stands in for the PCDGetLoginLibs of the eDOCS DM client: the libraries a user can log in to.
using System.Collections.Generic;
using System.Linq;

namespace Interop.eDocsDM.PCDClient
{
    public abstract class LoginLibs : PCDObject
    {
        private List<string> _libraries = new List<string>();

        public int Execute()
        {
            if (!System.IO.Directory.Exists(DmStore.Root ?? ""))
                return Fail("EDOCS_DM_DATA names no DM data folder.");
            _libraries = DmStore.Libraries().ToList();
            return Succeed();
        }

        public int GetSize() => _libraries.Count;

        public object GetAt(int lIdx) => _libraries[lIdx];
    }
}
