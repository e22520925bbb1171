using System.Xml.Linq;

namespace PriraTor.Connectors.MelriDex.Library
{
    /// <summary>
    /// A download the server has prepared: its handler, the file's size and the size of the chunks it sends.
    /// </summary>
    public class CreateDownloadHandlerResult
    {
        public CreateDownloadHandlerResult(XElement element)
        {
            DownloadHandler = (string)element.Attribute("DownloadHandler");
            Size = (long)element.Attribute("FileSize");
            ChunkSize = (int)element.Attribute("ChunkSize");
        }

        public string DownloadHandler { get; }

        public long Size { get; }

        public int ChunkSize { get; }
    }
}
