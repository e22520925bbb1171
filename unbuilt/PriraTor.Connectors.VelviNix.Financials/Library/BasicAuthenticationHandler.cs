/*
 * Adds HTTP Basic credentials to every outgoing request and never asks for a response to be
 * retried.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using PriraTor.Connectors.Sdk.Core;

namespace PriraTor.Connectors.VelviNix.Financials.Library {
	public class BasicAuthenticationHandler : AuthenticationHandler {		
		public string Username { get; set; }
		public string Password { get; set; }

		public BasicAuthenticationHandler(ILogger logger) : base(logger) { }


		protected override Task ProcessRequest(HttpRequestMessage request, CancellationToken cancellation_token) {
			// Username and password are joined with a colon, UTF-8 encoded, then Base64 encoded,
			// as Basic authentication expects; a null property adds nothing to the concatenated
			// string.
			var credentials = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(Username + ":" + Password));
			request.Headers.Authorization = new AuthenticationHeaderValue("Basic", credentials);
			return Task.CompletedTask;
		}

		/// <summary>
		/// The response is not inspected, so a rejected login is never retried here.
		/// </summary>
		protected override Task ProcessResponse(HttpRequestMessage request, HttpResponseMessage response, CancellationToken cancellation_token, out bool retry) {
			retry = false;
			return Task.CompletedTask;
		}
	}
}
