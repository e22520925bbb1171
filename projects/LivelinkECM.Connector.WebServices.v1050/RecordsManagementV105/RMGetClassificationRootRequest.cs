/*
 * Request for RMGetClassificationRoot: it has no body parts, so the RMGetClassificationRoot
 * wrapper is empty and only the OTAuthentication header is sent.
 */
namespace PriraTor.Plugins.LivelinkECM.Connectors.WebServices.RecordsManagementV105
{
    [System.ServiceModel.MessageContractAttribute(WrapperName="RMGetClassificationRoot", WrapperNamespace="urn:RecMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class RMGetClassificationRootRequest
    {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:api.ecm.alravia.com")]
        public OTAuthentication OTAuthentication;
    }
}
