/*
 * Binds WcfClientBase to the services/openstream path. The base adds the session header, and this
 * class only forwards the request to the generated sendAsync.
 */
using PriraTor.Connectors.ObjectiveWebTalk.WebTalk.OpenStream;
using System.Threading.Tasks;

namespace PriraTor.Connectors.ObjectiveWebTalk.Library.Wcf
{
  internal class OpenStreamWcfClient : WcfClientBase<openstreamPortTypeClient, openstreamPortType, openstreamRequest, sendResponse>
  {
    public OpenStreamWcfClient(ObjectiveSession session) : base(session, "services/openstream")
    {
    }

    protected override Task<sendResponse> OnSendAsync(openstreamRequest request)
    {
      return _client.sendAsync(request);
    }
  }
}
