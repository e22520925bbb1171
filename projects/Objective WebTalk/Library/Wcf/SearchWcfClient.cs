/*
 * Binds WcfClientBase to the services/search path. The base adds the session header, and this
 * class only forwards the request to the generated sendAsync.
 */
using PriraTor.Connectors.ObjectiveWebTalk.WebTalk.Search;
using System.Threading.Tasks;

namespace PriraTor.Connectors.ObjectiveWebTalk.Library.Wcf
{
  internal class SearchWcfClient : WcfClientBase<searchPortTypeClient, searchPortType, searchRequest, sendResponse>
  {
    public SearchWcfClient(ObjectiveSession session) : base(session, "services/search")
    {
    }

    protected override Task<sendResponse> OnSendAsync(searchRequest request)
    {
      return _client.sendAsync(request);
    }
  }
}
