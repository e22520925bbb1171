/*
 * Message contract with the body of StreamedBoxedContentQueueItem plus IsCompleteDocument,
 * TempFileName and UploadCount, the same three members that StreamedBoxedContentDocumentChunk adds
 * to StreamedBoxedContentDocument.
 */
using System.ServiceModel;

namespace RenlaRen.FentaZo.API
{
    [MessageContract]
    public class StreamedBoxedContentQueueItemChunk
    {
        [MessageBodyMember]
        public Document RelatedDocument;

        [MessageBodyMember]
        public WorkflowItem RelatedQueueItem;

        [MessageBodyMember]
        public byte[] BoxedContent;

        [MessageBodyMember]
        public bool IsCompleteDocument;

        [MessageBodyMember]
        public int[] PDFPageIndexForApplyingRedaction;

        [MessageBodyMember]
        public string TempFileName;

        [MessageBodyMember]
        public int UploadCount;
    }
}
