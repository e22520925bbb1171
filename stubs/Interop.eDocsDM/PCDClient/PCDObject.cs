// Stands in for what every PCD object of the eDOCS DM client has: ErrNumber and ErrDescription of its last call,
// and the session (DST) and target library its calls work in.
using System;
using System.IO;

namespace Interop.eDocsDM.PCDClient
{
    public abstract class PCDObject
    {
        /// <summary>The unspecified-error HRESULT, which the failed calls here report.</summary>
        protected const int E_FAIL = unchecked((int)0x80004005);

        protected string _dst;

        public int ErrNumber { get; private set; }

        public string ErrDescription { get; private set; } = "";

        public int SetDST(string zDST)
        {
            _dst = zDST;
            return DmStore.SessionLibrary(zDST) == null ? Fail("Invalid DST: no login gave this session.") : Succeed();
        }

        protected int Succeed()
        {
            ErrNumber = 0;
            ErrDescription = "";
            return 0;
        }

        protected int Fail(string description)
        {
            ErrNumber = E_FAIL;
            ErrDescription = description;
            return E_FAIL;
        }

        /// <summary>Runs a call that needs the session, its error as the object's.</summary>
        protected int Run(Func<string, int> call, string target_library = null)
        {
            var library = DmStore.SessionLibrary(_dst);
            if (library == null)
                return Fail("Invalid DST: no login gave this session.");
            if (!string.IsNullOrEmpty(target_library) && (library = DmStore.Library(target_library)) == null)
                return Fail($"Library '{target_library}' not found.");
            try
            {
                return call(library);
            }
            catch (IOException ex)
            {
                return Fail(ex.Message);
            }
        }
    }
}
