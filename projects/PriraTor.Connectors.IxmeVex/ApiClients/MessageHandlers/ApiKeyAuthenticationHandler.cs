/*
 * Stamps the client, vendor and user key headers onto each request that passes through this
 * handler, then forwards the request to the next handler in the pipeline. The three keys are fixed
 * at construction and reused for every request.
 */
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace PriraTor.Connectors.IxmeVex.ApiClients.MessageHandlers
{
	public class ApiKeyAuthenticationHandler : DelegatingHandler
	{
		private const string CLIENT_KEY_HEADER = "client-key";
		private const string VENDOR_KEY_HEADER = "vendor-key";
		private const string USER_KEY_HEADER = "user-key";
		
		public string ClientKey { get; }
		public string VendorKey { get; }
		public string UserKey { get; }

		public ApiKeyAuthenticationHandler(string client_key, string vendor_key, string user_key)
		{
			ClientKey = client_key;
			VendorKey = vendor_key;
			UserKey = user_key;
		}
		
		protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request,
			CancellationToken cancellation_token)
		{
			// Removing before adding leaves at most one value, since TryAddWithoutValidation would
			// otherwise append to a header the caller already set. A null or empty key leaves that
			// header off entirely, even if the request arrived carrying one.
			if (request.Headers.Contains(CLIENT_KEY_HEADER))
			{
				request.Headers.Remove(CLIENT_KEY_HEADER);
			}

			if (!string.IsNullOrEmpty(ClientKey))
			{
				request.Headers.TryAddWithoutValidation(CLIENT_KEY_HEADER, ClientKey);
			}
			
			if (request.Headers.Contains(VENDOR_KEY_HEADER))
			{
				request.Headers.Remove(VENDOR_KEY_HEADER);
			}

			if (!string.IsNullOrEmpty(VendorKey))
			{
				request.Headers.TryAddWithoutValidation(VENDOR_KEY_HEADER, VendorKey);
			}
			
			if (request.Headers.Contains(USER_KEY_HEADER))
			{
				request.Headers.Remove(USER_KEY_HEADER);
			}

			if (!string.IsNullOrEmpty(UserKey))
			{
				request.Headers.TryAddWithoutValidation(USER_KEY_HEADER, UserKey);
			}
			
			
			// ConfigureAwait(false) keeps the continuation off the caller's synchronization
			// context.
			return await base.SendAsync(request, cancellation_token).ConfigureAwait(false);
		}
	}
}
