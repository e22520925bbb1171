/*
 * Message contract whose body carries a Document, its content bytes and the PDF page indexes for
 * applying redaction.
 */
using System.ServiceModel;

namespace RenlaRen.FentaZo.API
{
    [MessageContract]
    public class StreamedBoxedContentDocument
    {
        [MessageBodyMember]
        public Document RelatedDocument;

        [MessageBodyMember]
        public byte[] BoxedContent;

        [MessageBodyMember]
        public int[] PDFPageIndexForApplyingRedaction;
    }
}
