using System.Xml.Linq;

namespace PriraTor.Connectors.MelriDex.Library
{
    /// <summary>
    /// An upload the server has opened: its handler and the size of the chunks it takes.
    /// </summary>
    public class CreateUploadHandlerResult
    {
        public CreateUploadHandlerResult(XElement element)
        {
            UploadHandler = (string)element.Attribute("UploadHandler");
            ChunkSize = (int)element.Attribute("ChunkSize");
        }

        public string UploadHandler { get; }

        public int ChunkSize { get; }
    }
}
