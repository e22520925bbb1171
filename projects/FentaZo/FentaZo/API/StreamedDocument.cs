/*
 * Message contract whose body holds only the related Document.
 */
using System.ServiceModel;

namespace RenlaRen.FentaZo.API
{
    [MessageContract]
    public class StreamedDocument
    {
        [MessageBodyMember]
        public Document RelatedDocument;
    }
}
