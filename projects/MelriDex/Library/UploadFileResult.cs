using System.Xml.Linq;

namespace PriraTor.Connectors.MelriDex.Library
{
    /// <summary>
    /// The document an upload made or added a version to, under the name the server gave it.
    /// </summary>
    public class UploadFileResult
    {
        public UploadFileResult(XElement element)
        {
            DocumentId = (int?)element.Attribute("DocumentID");
            DocumentName = (string)element.Attribute("DocumentName");
        }

        public int? DocumentId { get; }

        public string DocumentName { get; }
    }
}
