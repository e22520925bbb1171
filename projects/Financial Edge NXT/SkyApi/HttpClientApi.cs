/*
 * Base for Sky API callers that send authenticated JSON GET requests and turn failures into
 * HttpClientException. GetJsonAsync builds a fresh HttpClient per call from the session token and
 * sends the request. ProcessResponseAsync then handles a 401 by invalidating the session. When the
 * reason phrase reports an expired token, it resends once with a new token and copies that reply
 * into the original response object. Only a 200 reply is deserialized; every other status throws.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

using PriraTor.Connectors.Sdk.Core;

using Newtonsoft.Json;

namespace PriraTor.Connectors.FinancialEdgeNxt.SkyApi
{
	public abstract class HttpClientApi : IDisposable
	{
		const string PRIMARY_SUBSCRIPTION_KEY = "<PRIMARY_SUBSCRIPTION_KEY>";
		const string SECONDARY_SUBSCRIPTION_KEY = "<SECONDARY_SUBSCRIPTION_KEY>";
		const string TOKEN_EXPIRED_PHRASE = "The required Authorization header was missing or invalid, or the token has expired";

		bool _isDisposed;

		internal ILogger Logger { get; }

		internal ISession Session { get; }

		public HttpClientApi(ISession session)
		{
			Logger = session.Logger;
			Session = session;
			ConfigureTls();
		}

		/// <summary>
		/// Adds TLS 1.1 and 1.2 to the process-wide ServicePointManager flags without removing any
		/// already enabled. Each check masks its flag, so an existing setting is left alone and a
		/// message is logged only when a flag is added.
		/// </summary>
		void ConfigureTls()
		{
			if((ServicePointManager.SecurityProtocol & SecurityProtocolType.Tls11) != SecurityProtocolType.Tls11)
			{
				Logger.LogDebugMessage(LogLevel.Finest, "Adding TLS 1.1 to allowed security protocols");
				ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls11;
			}

			if((ServicePointManager.SecurityProtocol & SecurityProtocolType.Tls12) != SecurityProtocolType.Tls12)
			{
				Logger.LogDebugMessage(LogLevel.Finest, "Adding TLS 1.2 to allowed security protocols");
				ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12;
			}
		}

		protected async Task<HttpClient> CreateHttpClientAsync(CancellationToken cancellationToken)
		{
			// The token is fetched before the client exists, so the request carries whatever token
			// the session holds at that moment.
			var token = await Session.GetTokenAsync().ConfigureAwait(false);

			var client = new HttpClient(SkyApiServer.Handler());
			client.DefaultRequestHeaders.Add("bb-api-subscription-key", PRIMARY_SUBSCRIPTION_KEY);
			client.DefaultRequestHeaders.Add("Authorization", $"Bearer {token}");
			return client;
		}

		protected async Task ProcessResponseAsync(HttpClient request, HttpResponseMessage response) 
		{
			if(response.StatusCode == HttpStatusCode.Unauthorized)
			{
				Session.Invalidate();

				// Any 401 invalidates the session, but only this exact reason phrase, compared
				// ignoring case, triggers a retry. Other 401s are returned unchanged, and
				// GetJsonAsync then throws on them.
				if(string.Equals(response.ReasonPhrase, TOKEN_EXPIRED_PHRASE, StringComparison.CurrentCultureIgnoreCase)) 
				{
					var token = await Session.GetTokenAsync().ConfigureAwait(false);

					var original = response.RequestMessage;
					// The request is rebuilt because an HttpRequestMessage that has been sent
					// cannot be sent again. Content and headers are carried over, and
					// Authorization is replaced with the new bearer token.
					var message = new HttpRequestMessage(original.Method, original.RequestUri);
					message.Content = original.Content;
					foreach(var header in original.Headers)
						message.Headers.TryAddWithoutValidation(header.Key, header.Value);
					message.Headers.Remove("Authorization");
					message.Headers.TryAddWithoutValidation("Authorization", $"Bearer {token}");

					var retry = await request.SendAsync(message, HttpCompletionOption.ResponseContentRead).ConfigureAwait(false);
					// Overwrites the caller's response in place, so GetJsonAsync reads the retry's
					// status and body as if no retry had happened.
					CopyHttpResonseMessageTo(retry, response);
				}
			}
		}

		/// <summary>
		/// Copies all properties of the HttpResponseMessage to the target.
		/// </summary>
		private static void CopyHttpResonseMessageTo(HttpResponseMessage source, HttpResponseMessage target)
		{
			// The old content and request message are disposed before being replaced, since the
			// target stops referencing them.
			target.Content?.Dispose();
			target.Content = source.Content;

			target.Headers.Clear();
			foreach(var header in source.Headers)
				target.Headers.TryAddWithoutValidation(header.Key, header.Value);

			target.RequestMessage?.Dispose();
			target.RequestMessage = source.RequestMessage;

			target.ReasonPhrase = source.ReasonPhrase;
			target.StatusCode = source.StatusCode;
		}

		public async Task<TResponse> GetJsonAsync<TResponse>(string url, CancellationToken cancellation_token = default(CancellationToken))
		{
			using(var request = await CreateHttpClientAsync(cancellation_token).ConfigureAwait(false))
			{
				var message = new HttpRequestMessage();
				message.Method = new HttpMethod("GET");
				message.RequestUri = new Uri(url, UriKind.RelativeOrAbsolute);
				message.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

				var response = await request.SendAsync(message, HttpCompletionOption.ResponseContentRead, cancellation_token).ConfigureAwait(false);
				await ProcessResponseAsync(request, response).ConfigureAwait(false);

				var content = await response.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
				var status_code = ((int)response.StatusCode).ToString();

				// Only 200 counts as success; other 2xx codes such as 204 fall through to the
				// exception with the raw body attached.
				if(response.StatusCode == HttpStatusCode.OK)
				{
					try
					{
						return JsonConvert.DeserializeObject<TResponse>(Encoding.UTF8.GetString(content, 0, content.Length));
					}
					catch(Exception ex)
					{
						throw new HttpClientException("Could not deserialize the response body.", status_code, content, ex);
					}
				}

				throw new HttpClientException(response.ReasonPhrase, status_code, content, null);
			}
		}

		protected virtual void Dispose(bool disposing)
		{
			if(!_isDisposed)
				_isDisposed = true;
		}

		public void Dispose()
		{
			Dispose(disposing: true);
		}
	}
}
