/*
 * Reply of GetUserSuppMarks: the session header, which RMSecManagementClient copies back when it
 * is present, and the RMSecSuppMarkInfo array.
 */
namespace PriraTor.Plugins.LivelinkECM.Connectors.WebServices.SecurityClearanceV105
{
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetUserSuppMarksResponse", WrapperNamespace="urn:RMSecManagement.service.livelink.alravia.com", IsWrapped=true)]
    internal class GetUserSuppMarksResponse
    {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:api.ecm.alravia.com")]
        public OTAuthentication OTAuthentication;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RMSecManagement.service.livelink.alravia.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("GetUserSuppMarksResult")]
        public RMSecSuppMarkInfo[] GetUserSuppMarksResult;
    }
}
