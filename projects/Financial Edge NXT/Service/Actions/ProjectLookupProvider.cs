/*
 * Fetches general-ledger projects for a lookup and hands them to the base class for formatting and
 * sorting. The paging helper receives max_results and a callback that requests one page of the
 * project search by offset and limit.
 */
using PriraTor.Connectors.FinancialEdgeNxt.Shared;
using PriraTor.Connectors.FinancialEdgeNxt.SkyApi;
using PriraTor.Connectors.FinancialEdgeNxt.SkyApi.GeneralLedger;
using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.Sdk.Service.Actions;
using PriraTor.Connectors.Sdk.Service.Authorisation;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace PriraTor.Connectors.FinancialEdgeNxt.Service.Actions
{
	[ActionDescriptor("Project", "Lookup Projects", Description = "Lookup projects.")]
	internal class ProjectLookupProvider : LookupProviderBase<ProjectSummary>
	{
		/// <summary>
		/// Doubled braces give the literal format "{ProjectId} - {Description}"; ProjectId also
		/// serves as the output value.
		/// </summary>
		protected override string DefaultDisplayValueFormat => $"{{ProjectId}} - {{Description}}";
		protected override string DefaultOutputValueFormat => $"{{ProjectId}}";

		public ProjectLookupProvider(Connector connector) : base(connector)
		{
		}

		protected override async Task<IEnumerable<ProjectSummary>> LookupItemsAsync(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings lookup_settings, int max_results)
		{
			var client = Connector.CreateClientApi<GeneralLedgerApi>(context, connection_settings, client_authorisation);

			try
			{
				var task = CollectionUtil.GetAllAsync(
					async (offset, limit) =>
					{
						var list = await client.SearchProjectAsync(offset, limit).ConfigureAwait(false);
						// The page's Count and Value items are wrapped in a PageResult for the
						// paging helper.
						return new PageResult<ProjectSummary>(list.Count, list.Value);
					},
					max_results: max_results);

				return await task.ConfigureAwait(false);
			}
			finally
			{
				// Disposal waits until all pages have been awaited, so the client stays open for
				// every request.
				client?.Dispose();
			}
		}
	}
}
