/*
 * Service contract for moving document content to and from the 10.5 core service. Both operations
 * use wrapped message contracts. Unlike the authentication contract, they declare no XmlSerializer
 * format, so the default serializer applies.
 */
namespace PriraTor.Plugins.LivelinkECM.Connectors.WebServices.ContentServiceV105
{
    [System.ServiceModel.ServiceContractAttribute(Namespace="urn:Core.service.livelink.alravia.com")]
    internal interface ContentService
    {
        [System.ServiceModel.OperationContractAttribute(Action="urn:Core.service.livelink.alravia.com/UploadContent", ReplyAction="*")]
        UploadContentResponse UploadContent(UploadContentRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="urn:Core.service.livelink.alravia.com/DownloadContent", ReplyAction="*")]
        DownloadContentResponse DownloadContent(DownloadContentRequest request);
    }
}
