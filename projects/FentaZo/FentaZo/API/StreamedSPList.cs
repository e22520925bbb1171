/*
 * Message contract whose body holds only the integer RelatedContentItemID.
 */
using System.ServiceModel;

namespace RenlaRen.FentaZo.API
{
    [MessageContract]
    public class StreamedSPList
    {
        [MessageBodyMember]
        public int RelatedContentItemID;
    }
}
