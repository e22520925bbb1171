/*
 * XML type in the workflow namespace with no members; it serializes as an empty element.
 */
namespace PriraTor.Plugins.LivelinkECM.Connectors.WebServices.WorkflowServiceV105
{
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:WorkflowService.service.livelink.alravia.com")]
    public class ServiceDataObject
    {
    }
}
