/*
 * Message contract whose body carries a Document together with its WorkflowItem, the content bytes
 * and the PDF page indexes for applying redaction.
 */
using System.ServiceModel;

namespace RenlaRen.FentaZo.API
{
    [MessageContract]
    public class StreamedBoxedContentQueueItem
    {
        [MessageBodyMember]
        public Document RelatedDocument;

        [MessageBodyMember]
        public WorkflowItem RelatedQueueItem;

        [MessageBodyMember]
        public byte[] BoxedContent;

        [MessageBodyMember]
        public int[] PDFPageIndexForApplyingRedaction;
    }
}
