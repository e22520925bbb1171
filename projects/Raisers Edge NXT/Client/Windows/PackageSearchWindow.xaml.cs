/*
 * Package picker built on the generic search window, listing packages in a grid for the chosen
 * appeals. Rows come from a virtual collection that asks FetchPageAsync for pages of 500. Each
 * page request opens its own fundraising client and passes AppealIds and IncludeInactive as
 * filters. These properties are read at fetch time, so set them before the window starts
 * searching. Search text is matched in memory, case-insensitively, against description, id and
 * lookup id.
 */
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Fundraising;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Fundraising.Models;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Shared.Models;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Virtualisation;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Controls;
using System.Windows.Data;

#nullable enable

namespace PriraTor.Connectors.RaisersEdgeNxt.Client.Windows
{
    internal class PackageSearchWindow : SearchWindowBase<Package>
    {
        private readonly VirtualCollection<Package> _collection;

        public IList<string?>? AppealIds { get; set; }

        public bool IncludeInactive { get; set; }

        public PackageSearchWindow(ILogger logger, ApiClientFactory client_factory)
            : base(logger, client_factory)
        {
            // 500 is the page size. The SynchronizationContext passed in is a fresh one bound to
            // this window's dispatcher, and the constructor runs after the base constructor has
            // set up Logger and the UI.
            _collection = new AsyncVirtualCollection<Package>(FetchPageAsync, 500, Logger, SynchronizationContext);
        }

        protected override Task<IEnumerable<Package>> SearchAsync(string? search_text, CancellationToken cancellation_token)
        {
            IEnumerable<Package> packages; 

            if (!string.IsNullOrEmpty(search_text))
            {
                // Where is lazy, so the predicate runs when the base window enumerates the
                // results, not here.
                packages = _collection.Where(item => FilterPredicate(search_text, item));
            }
            else
            {
                // Null or empty text returns the whole collection unfiltered.
                packages = _collection;
            }

            return Task.FromResult(packages);
        }

        private async Task<ApiCollection<Package>> FetchPageAsync(int offset, int limit)
        {
            using (var client = ClientFactory.CreateFundraisingClient())
            {
                // The offset and limit come from the collection's paging request; each call opens
                // and disposes its own client.
                return await client.PackageListAsync(AppealIds, null, null, null, IncludeInactive, limit, offset).ConfigureAwait(false);
            }
        }

        private bool FilterPredicate(string? search_text, Package item)
        {
            // Null fields count as empty strings and so never match, because search_text is
            // non-empty here. For example, "gala" matches the description "Spring Gala Dinner" at
            // index 7, so the package is kept.
            return (item.Description ?? string.Empty).IndexOf(search_text, StringComparison.CurrentCultureIgnoreCase) > -1 ||
                (item.Id ?? string.Empty).IndexOf(search_text, StringComparison.CurrentCultureIgnoreCase) > -1 ||
                (item.LookupId ?? string.Empty).IndexOf(search_text, StringComparison.CurrentCultureIgnoreCase) > -1;
        }

        protected override void SetupColumnBindings(ObservableCollection<DataGridColumn> columns)
        {
            columns.Add(new DataGridTextColumn { Header = "Description", Binding = new Binding("Description"), Width = new DataGridLength(1, DataGridLengthUnitType.Star), MinWidth = 100 });
            // Headed "Id" but bound to LookupId, not Id, although the search also matches Id.
            columns.Add(new DataGridTextColumn { Header = "Id", Binding = new Binding("LookupId"), Width = new DataGridLength(1, DataGridLengthUnitType.Star), MinWidth = 60 });
        }
    }
}
