/*
 * Lets the user pick a fundraising campaign. Campaigns are paged in from the API by a virtual
 * collection whose callback, FetchCampaignListPageAsync, creates a fundraising client for each
 * offset and limit it is asked for. Searches filter that one collection locally by description, id
 * or lookup id, and the grid shows description and lookup id.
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
    class CampaignSearchWindow 
        : SearchWindowBase<PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Fundraising.Models.Campaign>
    {
        /// <summary>
        /// Created once in the constructor, so every search filters the same loaded campaigns
        /// instead of sending a new query.
        /// </summary>
        private readonly VirtualCollection<PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Fundraising.Models.Campaign> _collection;

        /// <summary>
        /// Read when each page is fetched, so a change affects only pages fetched afterwards.
        /// </summary>
        public bool IncludeInactive { get; set; }

        public CampaignSearchWindow(ILogger logger, ApiClientFactory client_factory)
            : base(logger, client_factory)
        {
            // The page-fetch callback is passed together with 500, the logger and the window's
            // SynchronizationContext.
            _collection = new AsyncVirtualCollection<PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Fundraising.Models.Campaign>(FetchCampaignListPageAsync, 500, Logger, this.SynchronizationContext);
        }

        protected override Task<System.Collections.Generic.IEnumerable<ApiModels.Campaign>> SearchAsync(string search_text, CancellationToken cancellation_token)
        {
            System.Collections.Generic.IEnumerable<ApiModels.Campaign> ret;

            if (!string.IsNullOrEmpty(search_text))
            {
                // Deferred LINQ: nothing is filtered until the grid enumerates ret, and then each
                // campaign is tested against the captured search_text.
                ret = _collection
                    .Where(item => FilterPredicate(search_text, item));
            }
            else
            {
                // Null or empty search text shows every campaign.
                System.Collections.Generic.IEnumerable<ApiModels.Campaign> c = _collection;
                ret = c;
            }

            return Task.FromResult(ret);
        }

        private async Task<PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Shared.Models.ApiCollection<ApiModels.Campaign>> FetchCampaignListPageAsync(int offset, int limit)
        {
            using (var client = ClientFactory.CreateFundraisingClient())
            {
                // The await sits inside using so the client stays alive until the page response is
                // complete; IncludeInactive, limit and offset follow three defaulted arguments.
                return await client.CampaignlistAsync(
                    default, 
                    default, 
                    default, 
                    IncludeInactive, 
                    limit, 
                    offset).ConfigureAwait(false);
            }
        }

        private bool FilterPredicate(string search_text, ApiModels.Campaign item)
        {
            // True when any of the three fields contains the text, ignoring case; null fields act
            // as empty strings. For example, "gala" matches a lookup id of "GALA-01".
            return ((item.Description ?? string.Empty).IndexOf(search_text, StringComparison.CurrentCultureIgnoreCase) > -1)
                || ((item.Id ?? string.Empty).IndexOf(search_text, StringComparison.CurrentCultureIgnoreCase) > -1)
                    || ((item.LookupId ?? string.Empty).IndexOf(search_text, StringComparison.CurrentCultureIgnoreCase) > -1);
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
            // Shows LookupId under the Id header, although the filter also matches the Id
            // property.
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
