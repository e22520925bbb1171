/*
 * Implements the content contract over a ClientBase channel. As in AuthenticationClient, each
 * explicit member runs the channel call through ServiceCall.Run. Each public ref overload sends
 * the caller's token and takes back any token the reply carries.
 */
namespace PriraTor.Plugins.LivelinkECM.Connectors.WebServices.ContentServiceV100
{
    /// <summary>
    /// Sends and fetches document content against a context ID that a document management call opened.
    /// </summary>
    internal class ContentServiceClient : System.ServiceModel.ClientBase<ContentService>, ContentService
    {
        public ContentServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : base(binding, remoteAddress)
        {
        }

        UploadContentResponse ContentService.UploadContent(UploadContentRequest request)
        {
            return Common.ServiceCall.Run(() => Channel.UploadContent(request));
        }

        DownloadContentResponse ContentService.DownloadContent(DownloadContentRequest request)
        {
            return Common.ServiceCall.Run(() => Channel.DownloadContent(request));
        }

        /// <summary>
        /// The caller passes in the contextID, the file attributes and the content stream, and all
        /// of them go into one request.
        /// </summary>
        public string UploadContent(ref OTAuthentication OTAuthentication, string contextID, FileAtts fileAtts, System.IO.Stream Contents)
        {
            // The cast to ContentService selects the explicit member, so the upload passes through
            // ServiceCall.Run.
            var retVal = ((ContentService)this).UploadContent(new UploadContentRequest { OTAuthentication = OTAuthentication, contextID = contextID, fileAtts = fileAtts, Contents = Contents });
            // If the reply has no token header, the token that was sent is kept.
            OTAuthentication = retVal.OTAuthentication ?? OTAuthentication;
            return retVal.UploadContentResult;
        }

        public System.IO.Stream DownloadContent(ref OTAuthentication OTAuthentication, string contextID)
        {
            // Only the token and the context ID are sent.
            var retVal = ((ContentService)this).DownloadContent(new DownloadContentRequest { OTAuthentication = OTAuthentication, contextID = contextID });
            OTAuthentication = retVal.OTAuthentication ?? OTAuthentication;
            // The stream from the reply is returned as is, and the caller reads the content from
            // it.
            return retVal.Contents;
        }
    }
}
