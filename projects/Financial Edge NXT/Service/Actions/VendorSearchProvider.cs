/*
 * Exposes Accounts Payable vendors as a searchable type for the shared search base, fetching pages
 * through AccountsPayableApi.VendorListAsync. SearchItemsAsync gives CollectionUtil.GetAllAsync a
 * page callback that takes an offset and limit, along with the max_results cap. The base maps each
 * VendorSummary it returns to a node.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;

using PriraTor.Connectors.FinancialEdgeNxt.SkyApi;
using PriraTor.Connectors.FinancialEdgeNxt.SkyApi.AccountsPayable;

using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.Sdk.Service.Actions;
using PriraTor.Connectors.Sdk.Service.Actions.Search;
using PriraTor.Connectors.Sdk.Service.Authorisation;

using PriraTor.Connectors.Sdk.Extensions;

namespace PriraTor.Connectors.FinancialEdgeNxt.Service.Actions
{
    [ActionDescriptor("Vendor", "Search for Vendors", Description = "Search for vendors.")]
    internal class VendorSearchProvider : SearchProviderBase<VendorSummary>
    {
        protected override string SearchTypeName => "Vendor";

        /// <summary>
        /// VendorName is listed first, so it becomes each node's Name and the results are ordered
        /// by it. VendorId is only an output field and travels in each node's properties.
        /// </summary>
        protected override string[] DefaultDisplayFields => new[] {
            "VendorName",
            "CustomerNumber",
        };

        protected override string[] DefaultOutputFields => new[] {
            "VendorId"
        };

        protected override string EntityIdPropertyName => "VendorId";

        public VendorSearchProvider(Connector connector) : base(connector)
        {
        }

        protected override async Task<IEnumerable<VendorSummary>> SearchItemsAsync(IContext context,
            ISettings connection_settings, ClientAuthorisation client_authorisation, string search_text,
            int max_results)
        {
            // The AccountsPayableApi client stays open until every page requested by GetAllAsync
            // has been awaited, and is disposed afterwards.
            using (var client =
                Connector.CreateClientApi<AccountsPayableApi>(context, connection_settings, client_authorisation))
            {
                return await CollectionUtil.GetAllAsync<VendorSummary>(async (offset, limit) =>
                {
                    // The search text is forwarded unchanged and is null when the query had no
                    // filter.
                    var result = await client.VendorListAsync(offset, limit, search_text)
                        .ConfigureAwait(false);
                    
                    return new PageResult<VendorSummary>(result.Count, result.Value);
                }, max_results).ConfigureAwait(false);
            }
        }
    }
}
