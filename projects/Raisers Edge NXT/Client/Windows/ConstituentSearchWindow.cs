/*
 * Searches constituents on the server as the user types. Each search builds a new virtual
 * collection whose pages come from SearchConstituentsAsync. That method sends the search text, the
 * IncludeInactive flag and the requested offset and limit to the constituent API. The grid shows
 * name, email, lookup id and address.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Constituent;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Virtualisation;
using Microsoft.Extensions.Logging;
using ApiModels = PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Constituent.Models;

namespace PriraTor.Connectors.RaisersEdgeNxt.Client.Windows
{
    class ConstituentSearchWindow 
        : SearchWindowBase<ApiModels.SearchResult>
    {
        public bool IncludeInactive { get; set; }

        public ConstituentSearchWindow(ILogger logger, ApiClientFactory client_factory)
            : base(logger, client_factory)
        {
        }
        
        /// <summary>
        /// No local filtering: even empty text goes to the API. The lambda captures search_text and
        /// the token, so each collection keeps fetching pages for the search it was made for; 100
        /// is passed along with it.
        /// </summary>
        protected override Task<IEnumerable<ApiModels.SearchResult>> SearchAsync(string search_text, CancellationToken cancellation_token)
        {
            return Task.FromResult((IEnumerable<ApiModels.SearchResult>)new AsyncVirtualCollection<ApiModels.SearchResult>(
                (offset, limit) => SearchConstituentsAsync(search_text, offset, limit, cancellation_token), 100, Logger, this.SynchronizationContext));
        }

        private async Task<PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Shared.Models.ApiCollection<ApiModels.SearchResult>> SearchConstituentsAsync(string search_text, int offset, int limit, CancellationToken cancellation_token)
        {
            using (var constituent_client = ClientFactory.CreateConstituentClient())
            {

                // Task.Run also receives the token, so a search cancelled before the work starts
                // is never sent. Awaiting inside using keeps the client alive until the page
                // returns. IncludeInactive is read again for each page.
                return await Task.Run(() => constituent_client.ConstituentSearchAsync(search_text, IncludeInactive, null, null, limit, offset, cancellation_token), cancellation_token).ConfigureAwait(false);
            }
        }

        protected override void SetupColumnBindings(ObservableCollection<DataGridColumn> columns)
        {
            columns.Add(new DataGridTextColumn
            {
                Header = "Name",
                Binding = new Binding("Name"),
                Width = new DataGridLength(1.0, DataGridLengthUnitType.Star),
                MinWidth = 100.0
            });
            columns.Add(new DataGridTextColumn
            {
                Header = "Email",
                Binding = new Binding("Email"),
                Width = new DataGridLength(1.0, DataGridLengthUnitType.Star),
                MinWidth = 100.0
            });
            // Auto width sizes the lookup id column to its content, while the star columns share
            // the rest of the width.
            columns.Add(new DataGridTextColumn
            {
                Header = "Lookup ID",
                Binding = new Binding("LookupId"),
                Width = new DataGridLength(1.0, DataGridLengthUnitType.Auto),
                MinWidth = 60.0
            });
            columns.Add(new DataGridTextColumn
            {
                Header = "Address",
                Binding = new Binding("Address"),
                Width = new DataGridLength(1.0, DataGridLengthUnitType.Star),
                MinWidth = 100.0
            });
        }
    }
}
