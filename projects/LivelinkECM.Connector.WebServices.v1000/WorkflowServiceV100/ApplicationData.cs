/*
 * Maps ApplicationData for XmlSerializer under the workflow namespace; it declares no members.
 */
namespace PriraTor.Plugins.LivelinkECM.Connectors.WebServices.WorkflowServiceV100
{
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:WorkflowService.service.livelink.alravia.com")]
    public class ApplicationData
    {
    }
}
