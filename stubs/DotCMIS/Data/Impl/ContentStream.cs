// Stands in for DotCMIS.Data.Impl.ContentStream (not served): a document's file name, MIME type, length and bytes.
using System.IO;

namespace DotCMIS.Data.Impl
{
    public class ContentStream : IContentStream
    {
        public string FileName { get; set; }
        public string MimeType { get; set; }
        public long? Length { get; set; }
        public Stream Stream { get; set; }
    }
}
