/*
 * Lets the user pick a fund. A virtual collection pages funds in through FetchFundListPageAsync,
 * which creates a fundraising client for each offset and limit. SearchAsync narrows that single
 * collection in memory by description, id or lookup id, and the grid lists description and lookup
 * id.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Controls;
using System.Windows.Data;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Fundraising;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Virtualisation;
using Microsoft.Extensions.Logging;
using ApiModels = PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Fundraising.Models;

namespace PriraTor.Connectors.RaisersEdgeNxt.Client.Windows
{
    class FundSearchWindow 
        : SearchWindowBase<PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Fundraising.Models.Fund>
    {
        /// <summary>
        /// Shared by all searches; it is built once, so typing never re-queries the fund list.
        /// </summary>
        private readonly VirtualCollection<PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Fundraising.Models.Fund> _collection;

        /// <summary>
        /// Taken at page-fetch time, so only pages requested after a change honour the new value.
        /// </summary>
        public bool IncludeInactive { get; set; }

        public FundSearchWindow(ILogger logger, ApiClientFactory client_factory)
            : base(logger, client_factory)
        {
            // FetchFundListPageAsync is registered as the page source, with 500, the logger and
            // the window's SynchronizationContext.
            _collection = new AsyncVirtualCollection<PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Fundraising.Models.Fund>(FetchFundListPageAsync, 500, Logger, this.SynchronizationContext);
        }

        protected override Task<System.Collections.Generic.IEnumerable<ApiModels.Fund>> SearchAsync(string search_text, CancellationToken cancellation_token)
        {
            System.Collections.Generic.IEnumerable<ApiModels.Fund> ret;

            if (!string.IsNullOrEmpty(search_text))
            {
                // Lazily filtered: FilterPredicate runs against the captured search_text only as
                // the grid enumerates.
                ret = _collection
                    .Where(item => FilterPredicate(search_text, item));
            }
            else
            {
                // With no search text the grid receives the unfiltered collection.
                System.Collections.Generic.IEnumerable<ApiModels.Fund> c = _collection;
                ret = c;
            }

            return Task.FromResult(ret);
        }

        private async Task<PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Shared.Models.ApiCollection<ApiModels.Fund>> FetchFundListPageAsync(int offset, int limit)
        {
            using (var client = ClientFactory.CreateFundraisingClient())
            {
                // Returning the awaited result from inside using means the client is disposed only
                // once the page has arrived.
                return await client.FundlistAsync(
                    default, 
                    default, 
                    default, 
                    IncludeInactive, 
                    limit, 
                    offset).ConfigureAwait(false);
            }
        }

        private bool FilterPredicate(string search_text, ApiModels.Fund item)
        {
            // Matches when the text appears anywhere in description, id or lookup id, ignoring
            // case; nulls become empty and match nothing. For example, "build" matches "Building
            // Fund".
            return (item.Description ?? string.Empty).IndexOf(search_text, System.StringComparison.CurrentCultureIgnoreCase) > -1
                || (item.Id ?? string.Empty).IndexOf(search_text, System.StringComparison.CurrentCultureIgnoreCase) > -1
                    || ((item.LookupId ?? string.Empty).IndexOf(search_text, System.StringComparison.CurrentCultureIgnoreCase) > -1);
        }

        protected override void SetupColumnBindings(ObservableCollection<DataGridColumn> columns)
        {
            columns.Add(new DataGridTextColumn
            {
                Header = "Description",
                Binding = new Binding("Description"),
                Width = new DataGridLength(1.0, DataGridLengthUnitType.Star),
                MinWidth = 100.0
            });
            // The Id header displays LookupId, while searches still match on Id as well.
            columns.Add(new DataGridTextColumn
            {
                Header = "Id",
                Binding = new Binding("LookupId"),
                Width = new DataGridLength(1.0, DataGridLengthUnitType.Star),
                MinWidth = 60.0
            });
        }
    }
}
