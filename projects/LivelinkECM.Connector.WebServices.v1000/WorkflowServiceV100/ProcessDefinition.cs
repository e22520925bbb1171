/*
 * XML-serialized workflow service type that holds the integer MapID of a process definition.
 */
namespace PriraTor.Plugins.LivelinkECM.Connectors.WebServices.WorkflowServiceV100
{
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:WorkflowService.service.livelink.alravia.com")]
    public class ProcessDefinition
    {
        public int MapID { get; set; }
    }
}
