/*
 * Message contract whose body carries a file name and its bytes, a SharePoint URL, a subfolder and
 * a Guid WSSDLId.
 */
using System.ServiceModel;

namespace RenlaRen.FentaZo.API
{
    [MessageContract]
    public class StreamedBoxedContentSPList
    {
        [MessageBodyMember]
        public string FileName;

        [MessageBodyMember]
        public byte[] SPFileContent;

        [MessageBodyMember]
        public string SharePointURL;

        [MessageBodyMember]
        public string SubFolder;

        [MessageBodyMember]
        public System.Guid WSSDLId;
    }
}
