using System;
using System.Threading;
using System.Threading.Tasks;

namespace PriraTor.Connectors.FinancialEdgeNxt.SkyApi.GeneralLedger
{
    /// <summary>The SKY API General Ledger searches the lookups and browses use.</summary>
    public class GeneralLedgerApi : HttpClientApi
    {
        const string BASE_URL = "https://api.sky.eltelix.com/generalledger/v1";

        public GeneralLedgerApi(ISession session) : base(session)
        {
        }

        /// <summary>A page (offset, limit) of the accounts whose number or description holds search_text (all without it).</summary>
        public Task<ApiCollectionOfAccountSummary> SearchAccountAsync(int offset, int limit, string search_text = null, CancellationToken? cancellation_token = null)
        {
            return GetJsonAsync<ApiCollectionOfAccountSummary>(Url("accounts", offset, limit, search_text), cancellation_token ?? default(CancellationToken));
        }

        /// <summary>A page (offset, limit) of the projects whose id or description holds search_text (all without it).</summary>
        public Task<ApiCollectionOfProjectSummary> SearchProjectAsync(int offset, int limit, string search_text = null, CancellationToken? cancellation_token = null)
        {
            return GetJsonAsync<ApiCollectionOfProjectSummary>(Url("projects", offset, limit, search_text), cancellation_token ?? default(CancellationToken));
        }

        static string Url(string collection, int offset, int limit, string search_text)
        {
            var url = $"{BASE_URL}/{collection}?offset={offset}&limit={limit}";
            return string.IsNullOrEmpty(search_text) ? url : url + "&search_text=" + Uri.EscapeDataString(search_text);
        }
    }
}
