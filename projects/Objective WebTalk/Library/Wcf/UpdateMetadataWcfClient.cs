/*
 * Binds WcfClientBase to the services/updatemetadata path. The base adds the session header.
 * Unlike the other service clients, this one also passes a coordination context to the generated
 * call.
 */
using PriraTor.Connectors.ObjectiveWebTalk.WebTalk.UpdateMetadata;
using System.Threading.Tasks;

namespace PriraTor.Connectors.ObjectiveWebTalk.Library.Wcf
{
  internal class UpdateMetadataWcfClient : WcfClientBase<updatemetadataPortTypeClient, updatemetadataPortType, updatemetadataRequest, sendResponse>
  {
    public UpdateMetadataWcfClient(ObjectiveSession session) : base(session, "services/updatemetadata")
    {
    }

    protected override Task<sendResponse> OnSendAsync(updatemetadataRequest request)
    {
      // A fresh, empty CoordinationContext is built for every request, because the generated
      // sendAsync takes it as a separate argument.
      var coord_context = new CoordinationContext();

      return _client.sendAsync(coord_context, request);
    }
  }
}
