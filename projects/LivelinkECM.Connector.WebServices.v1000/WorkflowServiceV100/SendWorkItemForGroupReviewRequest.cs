/*
 * Wraps the SendWorkItemForGroupReview request in an element of that name under the workflow
 * service namespace.
 */
namespace PriraTor.Plugins.LivelinkECM.Connectors.WebServices.WorkflowServiceV100
{
    [System.ServiceModel.MessageContractAttribute(WrapperName="SendWorkItemForGroupReview", WrapperNamespace="urn:WorkflowService.service.livelink.alravia.com", IsWrapped=true)]
    internal class SendWorkItemForGroupReviewRequest
    {
    }
}
