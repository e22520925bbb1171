/*
 * Holds only a MapID. It is both the GetProcessDefinition result and the CreateProcess input.
 */
namespace PriraTor.Plugins.LivelinkECM.Connectors.WebServices.WorkflowServiceV105
{
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:WorkflowService.service.livelink.alravia.com")]
    public class ProcessDefinition
    {
        public long MapID { get; set; }
    }
}
