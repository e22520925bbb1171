/*
 * Searches gift batches on the server, fetching at most 200 matches per query and showing batch
 * number and description.
 */
using System.Collections.ObjectModel;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Controls;
using System.Windows.Data;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.FundraisingBatch;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.GiftBatchApi;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.RaisersEdgeNxt.Client.Windows
{
    class GiftBatchSearchWindow
        : SearchWindowBase<GiftBatch>
    {
        public GiftBatchSearchWindow(ILogger logger, ApiClientFactory client_factory)
            : base(logger, client_factory)
        {
        }
        /// <summary>
        /// No caching: every search creates a gift batch client, sends the text with a limit of
        /// 200, and returns the Value of the response; the client is disposed after the awaited
        /// call completes.
        /// </summary>
        protected override async Task<System.Collections.Generic.IEnumerable<GiftBatch>> SearchAsync(string search_text, CancellationToken cancellation_token)
        {
            using (var client = ClientFactory.CreateGiftBatchClient())
            {
                return (await client.ListGiftBatchesAsync(new ListGiftBatchOptions { SearchText = search_text, Limit = 200 }).ConfigureAwait(false)).Value;
            }
        }

        protected override void SetupColumnBindings(ObservableCollection<DataGridColumn> columns)
        {
            // Auto width fits the batch number, and the description column takes the remaining
            // space.
            columns.Add(new DataGridTextColumn
            {
                Header = "Number",
                Binding = new Binding("BatchNumber"),
                Width = new DataGridLength(1.0, DataGridLengthUnitType.Auto),
                MinWidth = 60.0
            });
            columns.Add(new DataGridTextColumn
            {
                Header = "Description",
                Binding = new Binding("BatchDescription"),
                Width = new DataGridLength(1.0, DataGridLengthUnitType.Star),
                MinWidth = 100.0
            });
        }
    }
}
