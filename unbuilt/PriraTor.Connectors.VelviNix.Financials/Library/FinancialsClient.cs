/*
 * Wraps a JSON HTTP client rooted at the service's RaaS v1 API and offers typed searches for
 * suppliers, purchase invoices and purchase orders. Each search turns its parameter object into a
 * dictionary, sends it with a GET to a fixed resource name, and returns a deserialized collection
 * response. The wrapper creates the inner client and disposes it.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using PriraTor.Connectors.Sdk.Core;

namespace PriraTor.Connectors.VelviNix.Financials.Library {
	public class FinancialsClient : IDisposable {
		public JsonHttpClient Client { get; }


		public FinancialsClient(Uri base_uri, ILogger logger, AuthenticationHandler authentication_handler) {
			Client = new JsonHttpClient(new Uri(base_uri, "Api/RaaS/v1/"), logger, authentication_handler);
		}
		

		public Task<CollectionResponse<ChartAccountDetails>> SearchSupplierListAsync(SupplierSearchParams search_params, CancellationToken cancellation_token = default(CancellationToken)) => 
			Client.GetAsync<CollectionResponse<ChartAccountDetails>>("Supplier_List", search_params.ToDictionary(), cancellation_token);

		public Task<CollectionResponse<PurchaseInvoiceDetails>> SearchPurchaseInvoiceListAsync(PurchaseInvoiceSearchParams search_params, CancellationToken cancellation_token = default(CancellationToken)) =>
			Client.GetAsync<CollectionResponse<PurchaseInvoiceDetails>>("APInvoice_List", search_params.ToDictionary(), cancellation_token);

		public Task<CollectionResponse<PurchaseOrderDetails>> SearchPurchaseOrderListAsync(PurchaseOrderSearchParams search_params, CancellationToken cancellation_token = default(CancellationToken)) =>
			Client.GetAsync<CollectionResponse<PurchaseOrderDetails>>("PurchaseOrder_List", search_params.ToDictionary(), cancellation_token);


		#region IDisposable Support
		public bool IsDisposed { get; private set; }

		/// <summary>
		/// The IsDisposed flag makes repeated calls harmless, and the inner client is disposed only
		/// when disposing is true.
		/// </summary>
		protected virtual void Dispose(bool disposing) {
			if (!IsDisposed) {
				if (disposing) {
					Client.Dispose();
				}
				IsDisposed = true;
			}
		}

		public void Dispose() {
			Dispose(true);
		}
		#endregion
	}
}
