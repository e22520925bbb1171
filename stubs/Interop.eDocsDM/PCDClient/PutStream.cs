// Stands in for the PCDPutStream of the eDOCS DM client: writes a document version's content file.
using System.IO;

namespace Interop.eDocsDM.PCDClient
{
    public abstract class PutStream : PCDObject
    {
        private FileStream _file;

        internal void Open(string path) => _file = new FileStream(path, FileMode.Create, FileAccess.Write);

        public void Write(object vData, int lBytes, out int plBytesWritten)
        {
            plBytesWritten = 0;
            if (_file == null)
            {
                Fail("The content stream is closed.");
                return;
            }
            _file.Write((byte[])vData, 0, lBytes);
            plBytesWritten = lBytes;
            Succeed();
        }

        public int SetComplete()
        {
            _file?.Dispose();
            _file = null;
            return Succeed();
        }
    }
}
