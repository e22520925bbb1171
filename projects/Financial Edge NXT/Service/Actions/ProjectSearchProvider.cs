/*
 * Exposes General Ledger projects as a searchable type for the shared search base. This class
 * gives the base its default fields, its id property and a paged fetch through GeneralLedgerApi.
 * SearchItemsAsync lets CollectionUtil.GetAllAsync request pages by offset and limit under the
 * max_results cap. The base maps each ProjectSummary it returns to a search node.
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
    [ActionDescriptor("Project", "Search for Projects", Description = "Search for projects.")]
    internal class ProjectSearchProvider : SearchProviderBase<ProjectSummary>
    {
        protected override string SearchTypeName => "Project";

        /// <summary>
        /// ProjectId appears both here and as the output field. The base keeps only one copy, so
        /// the same value serves as the node's Id, its Name and its sort key.
        /// </summary>
        protected override string[] DefaultDisplayFields => new[] {
            "ProjectId",
            "Description"
        };

        protected override string[] DefaultOutputFields => new[] {
            "ProjectId"
        };

        protected override string EntityIdPropertyName => "ProjectId";

        public ProjectSearchProvider(Connector connector) : base(connector)
        {
        }

        protected override async Task<IEnumerable<ProjectSummary>> SearchItemsAsync(IContext context,
            ISettings connection_settings, ClientAuthorisation client_authorisation, string search_text,
            int max_results)
        {
            // The client is disposed only after GetAllAsync has finished awaiting every page it
            // requested.
            using (var client =
                Connector.CreateClientApi<GeneralLedgerApi>(context, connection_settings, client_authorisation))
            {
                return await CollectionUtil.GetAllAsync<ProjectSummary>(async (offset, limit) =>
                {
                    // search_text is null when the query carries no filter. result.Count is passed
                    // to the pager together with the page items.
                    var result = await client.SearchProjectAsync(offset, limit, search_text).ConfigureAwait(false);
                    return new PageResult<ProjectSummary>(result.Count, result.Value);
                }, max_results).ConfigureAwait(false);
            }
        }
    }
}
