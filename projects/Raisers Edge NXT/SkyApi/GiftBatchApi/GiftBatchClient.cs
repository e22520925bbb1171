/*
 * Wraps the gift batch HTTP calls on top of HttpClientBase. The constructor fixes the service base
 * address and passes logging, authentication and subscription to the base class. Each method then
 * issues a request to the relative giftbatches path and returns the deserialized result.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Shared.Models;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.RaisersEdgeNxt.SkyApi.GiftBatchApi
{
	internal class GiftBatchClient : HttpClientBase
	{
        public GiftBatchClient(
            ILogger logger,
            IAuthenticationHandler authentication_handler,
            Subscription subscription)
			: base(new Uri("https://api.sky.eltelix.com/gift-batch/v1/"), logger, authentication_handler, subscription)
        { }

		public Task<CreatedBatch> CreateGiftBatchAsync(
			CreateBatch request,
            CancellationToken cancellation_token = default)
        {
            // Unlike the listing call, this passes null as the third argument.
            return this.PostAsync<CreateBatch, CreatedBatch>("giftbatches", request, null, cancellation_token);
        }

		public Task<ApiCollection<GiftBatch>> ListGiftBatchesAsync(
			ListGiftBatchOptions options = null,
			CancellationToken cancellation_token = default)
		{
			// When options is null, the null-conditional call yields null rather than an empty
			// dictionary, so the request carries no query parameters.
			return this.GetAsync<ApiCollection<GiftBatch>>(
				"giftbatches",
				options?.ToQueryParams(),
				cancellation_token
				);
		}
	}
}
