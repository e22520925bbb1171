using System.IO;

namespace PriraTor.Connectors.QuabeVex.ContentManager.Library
{
    /// <summary>
    /// A downloaded document: its file name and its content from the start.
    /// </summary>
    internal class FileData
    {
        public string FileName { get; set; }

        public Stream InputStream { get; set; }
    }
}
