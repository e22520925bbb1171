/*
 * Binds WcfClientBase to the services/readstream path. The base adds the session header, and this
 * class only forwards the request to the generated sendAsync.
 */
using PriraTor.Connectors.ObjectiveWebTalk.WebTalk.ReadStream;
using System.Threading.Tasks;

namespace PriraTor.Connectors.ObjectiveWebTalk.Library.Wcf
{
  internal class ReadStreamWcfClient : WcfClientBase<readstreamPortTypeClient, readstreamPortType, readstreamRequest, sendResponse>
  {
    public ReadStreamWcfClient(ObjectiveSession session) : base(session, "services/readstream")
    {
    }

    protected override Task<sendResponse> OnSendAsync(readstreamRequest request)
    {
      return _client.sendAsync(request);
    }
  }
}
