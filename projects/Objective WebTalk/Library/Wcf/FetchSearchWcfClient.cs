/*
 * Binds WcfClientBase to the services/fetchsearch path. The base adds the session header, and this
 * class only forwards the request to the generated sendAsync.
 */
using PriraTor.Connectors.ObjectiveWebTalk.WebTalk.FetchService;
using System.Threading.Tasks;

namespace PriraTor.Connectors.ObjectiveWebTalk.Library.Wcf
{
  internal class FetchSearchWcfClient : WcfClientBase<fetchsearchPortTypeClient, fetchsearchPortType, fetchsearchRequest, sendResponse>
  {
    public FetchSearchWcfClient(ObjectiveSession session) : base(session, "services/fetchsearch")
    {
    }

    protected override Task<sendResponse> OnSendAsync(fetchsearchRequest request)
    {
      return _client.sendAsync(request);
    }
  }
}
