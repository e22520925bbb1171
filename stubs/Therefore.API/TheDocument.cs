// Stands in for TheDocument of the Therefore.API COM interop (TheAPI.dll). Creating, retrieving, checking out and
// archiving documents are the Therefore client's work; without the client they fail as an unregistered COM class does.
namespace Therefore.API
{
    public class TheDocument
    {
        public TheIndexData IndexData { get; } = new TheIndexData();

        public void SelectDocument(int parent_hwnd, TheServer server, out int doc_no, out int stream_no) => throw TheServer.NoClient();

        public void Retrieve(int doc_no, string file_path, TheServer server) => throw TheServer.NoClient();

        public void Retrieve(int doc_no, int version, string file_path, TheServer server, bool read_only) => throw TheServer.NoClient();

        public string ExtractStream(int stream_no, string folder) => throw TheServer.NoClient();

        public void Create(ref string file_path) => throw TheServer.NoClient();

        public void AddStream(string file_path, string stream_name, int stream_no) => throw TheServer.NoClient();

        public int Archive(TheServer server, int parent_hwnd, string comments, bool keep_checked_out) => throw TheServer.NoClient();

        public int CheckOut(TheServer server, int stream_no, out string user, out int doc_no) => throw TheServer.NoClient();

        public int GetStreamInfo(int stream_no, out string stream_name) => throw TheServer.NoClient();

        public object GetStream(int stream_no) => throw TheServer.NoClient();

        public int CheckIn(TheServer server, string comments) => throw TheServer.NoClient();

        /// <summary>Nothing to release: the stand-in holds no client object.</summary>
        public void Close() { }

        public void Dispose() { }
    }
}
