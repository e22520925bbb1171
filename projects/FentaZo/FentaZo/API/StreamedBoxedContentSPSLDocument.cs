/*
 * Message contract whose body carries file bytes plus an integer
 * WSSDocumentLibaryScanLaterDocumentID.
 */
using System.ServiceModel;

namespace RenlaRen.FentaZo.API
{
    [MessageContract]
    public class StreamedBoxedContentSPSLDocument
    {
        [MessageBodyMember]
        public byte[] SPFileContent;

        [MessageBodyMember]
        public int WSSDocumentLibaryScanLaterDocumentID;
    }
}
