/*
 * Message contract whose body holds a Document and its WorkflowItem, with no content bytes.
 */
using System.ServiceModel;

namespace RenlaRen.FentaZo.API
{
    [MessageContract]
    public class StreamedQueueItem
    {
        [MessageBodyMember]
        public Document RelatedDocument;

        [MessageBodyMember]
        public WorkflowItem RelatedQueueItem;
    }
}
