/*
 * WCF contract for four security-clearance operations: two reads that take a user identifier and
 * two writes that take a node identifier. Each method takes and returns a message contract,
 * carries an explicit SOAP action, accepts any reply action and is serialized by XmlSerializer,
 * faults included; RMSecManagementClient calls it through its Channel.
 */
namespace PriraTor.Plugins.LivelinkECM.Connectors.WebServices.SecurityClearanceV105
{
    [System.ServiceModel.ServiceContractAttribute(Namespace="urn:RMSecManagement.service.livelink.alravia.com")]
    internal interface RMSecManagement
    {
        [System.ServiceModel.OperationContractAttribute(Action="urn:RMSecManagement.service.livelink.alravia.com/GetUserSec", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetUserSecResponse GetUserSec(GetUserSecRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="urn:RMSecManagement.service.livelink.alravia.com/GetUserSuppMarks", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetUserSuppMarksResponse GetUserSuppMarks(GetUserSuppMarksRequest request);

        /// <summary>
        /// Each write returns one boolean that the handler reads as success or refusal.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="urn:RMSecManagement.service.livelink.alravia.com/SetItemSec", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SetItemSecResponse SetItemSec(SetItemSecRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="urn:RMSecManagement.service.livelink.alravia.com/SetItemSuppMarks", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SetItemSuppMarksResponse SetItemSuppMarks(SetItemSuppMarksRequest request);
    }
}
