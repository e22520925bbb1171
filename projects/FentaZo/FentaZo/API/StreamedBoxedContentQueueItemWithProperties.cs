/*
 * Message contract with the body of StreamedBoxedContentQueueItem plus a RaiseCreatedEvent flag
 * and a SetState string; every member is a body member and none is a header.
 */
using System.ServiceModel;

namespace RenlaRen.FentaZo.API
{
    [MessageContract]
    public class StreamedBoxedContentQueueItemWithProperties
    {
        [MessageBodyMember]
        public bool RaiseCreatedEvent;

        [MessageBodyMember]
        public Document RelatedDocument;

        [MessageBodyMember]
        public WorkflowItem RelatedQueueItem;

        [MessageBodyMember]
        public string SetState;

        [MessageBodyMember]
        public byte[] BoxedContent;

        [MessageBodyMember]
        public int[] PDFPageIndexForApplyingRedaction;
    }
}
