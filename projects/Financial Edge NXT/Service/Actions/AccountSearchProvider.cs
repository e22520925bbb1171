/*
 * Exposes General Ledger accounts as a searchable type for the shared search base, which handles
 * settings and node building. This class supplies the default field lists, the id property and the
 * fetch step. SearchItemsAsync opens a GeneralLedgerApi client and lets CollectionUtil.GetAllAsync
 * drive paging under the caller's max_results cap. The base then turns the AccountSummary objects
 * it returns into search nodes.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;

using PriraTor.Connectors.FinancialEdgeNxt.SkyApi;
using PriraTor.Connectors.FinancialEdgeNxt.SkyApi.GeneralLedger;

using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.Sdk.Service.Actions;
using PriraTor.Connectors.Sdk.Service.Actions.Search;
using PriraTor.Connectors.Sdk.Service.Authorisation;

using PriraTor.Connectors.Sdk.Extensions;

namespace PriraTor.Connectors.FinancialEdgeNxt.Service.Actions
{
    [ActionDescriptor("Account", "Search for Accounts", Description = "Search for accounts.")]
    internal class AccountSearchProvider : SearchProviderBase<AccountSummary>
    {
        protected override string SearchTypeName => "Account";

        /// <summary>
        /// AccountNumber is listed first, so it becomes each node's Name and the key that results
        /// are sorted by.
        /// </summary>
        protected override string[] DefaultDisplayFields => new[] {
            "AccountNumber",
            "Description"
        };

        protected override string[] DefaultOutputFields => new[] {
            "AccountId"
        };

        protected override string EntityIdPropertyName => "AccountId";

        public AccountSearchProvider(Connector connector) : base(connector)
        {
        }

        protected override async Task<IEnumerable<AccountSummary>> SearchItemsAsync(IContext context,
            ISettings connection_settings, ClientAuthorisation client_authorisation, string search_text,
            int max_results)
        {
            // The client stays open until every page has been awaited and is disposed when the
            // using block ends.
            using (var client =
                Connector.CreateClientApi<GeneralLedgerApi>(context, connection_settings, client_authorisation))
            {
                return await CollectionUtil.GetAllAsync<AccountSummary>(async (offset, limit) =>
                {
                    // The offset and limit come from GetAllAsync. The search text is passed on
                    // unchanged and is null when the query had no filter.
                    var result = await client.SearchAccountAsync(offset, limit, search_text).ConfigureAwait(false);
                    return new PageResult<AccountSummary>(result.Count, result.Value);
                }, max_results);
            }
        }
    }
}
