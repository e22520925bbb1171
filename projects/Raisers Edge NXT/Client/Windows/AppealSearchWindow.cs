/*
 * Lets the user pick a fundraising appeal from a grid. The appeal list comes from a virtual
 * collection that calls FetchAppealListPageAsync with an offset and a limit, and a new fundraising
 * client is created for each call. SearchAsync filters that same collection in memory by
 * description, id or lookup id, and SetupColumnBindings shows description and lookup id.
 */
using System;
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
    class AppealSearchWindow 
        : SearchWindowBase<PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Fundraising.Models.Appeal>
    {
        /// <summary>
        /// Built once in the constructor and reused by every search, so typing filters the appeals
        /// it yields instead of sending a new API query.
        /// </summary>
        private readonly VirtualCollection<PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Fundraising.Models.Appeal> _collection;

        /// <summary>
        /// Read inside each page fetch, not when the collection is built, so it affects only pages
        /// fetched after it is set.
        /// </summary>
        public bool IncludeInactive { get; set; }

        public AppealSearchWindow(ILogger logger, ApiClientFactory client_factory)
            : base(logger, client_factory)
        {
            // The 500 and the window's SynchronizationContext are handed to the collection
            // together with the page-fetch callback.
            _collection = new AsyncVirtualCollection<PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Fundraising.Models.Appeal>(FetchAppealListPageAsync, 500, Logger, this.SynchronizationContext);
        }

        protected override Task<System.Collections.Generic.IEnumerable<ApiModels.Appeal>> SearchAsync(string search_text, CancellationToken cancellation_token)
        {
            System.Collections.Generic.IEnumerable<ApiModels.Appeal> ret;

            if (!string.IsNullOrEmpty(search_text))
            {
                // Where is lazy: FilterPredicate runs only when the grid enumerates the result,
                // using the search_text captured here.
                ret = _collection.Where(item => FilterPredicate(search_text, item));
            }
            else
            {
                // Null or empty text returns the whole collection unfiltered.
                System.Collections.Generic.IEnumerable<ApiModels.Appeal> c = _collection;
                ret = c;
            }

            return Task.FromResult(ret);
        }

        private async Task<PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Shared.Models.ApiCollection<ApiModels.Appeal>> FetchAppealListPageAsync(int offset, int limit)
        {
            using (var client = ClientFactory.CreateFundraisingClient())
            {
                // Awaited inside the using block so the client is disposed only after the page has
                // arrived; the three leading arguments stay at their defaults.
                return await client.AppeallistAsync(
                    default, 
                    default, 
                    default, 
                    IncludeInactive, 
                    limit, 
                    offset).ConfigureAwait(false);
            }
        }

        private bool FilterPredicate(string search_text, ApiModels.Appeal item)
        {
            // Case-insensitive substring match on any of the three fields. A null field counts as
            // empty and never matches non-empty text. For example, "spr" matches a description of
            // "Spring Appeal".
            return ((item.Description ?? string.Empty).IndexOf(search_text, StringComparison.CurrentCultureIgnoreCase) > -1
                || (item.Id ?? string.Empty).IndexOf(search_text, StringComparison.CurrentCultureIgnoreCase) > -1
                || (item.LookupId ?? string.Empty).IndexOf(search_text, StringComparison.CurrentCultureIgnoreCase) > -1);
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
            // Headed Id but bound to LookupId; the Id property itself is still matched by the
            // filter.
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
