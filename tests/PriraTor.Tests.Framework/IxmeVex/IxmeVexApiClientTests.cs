/*
 * Tests the IxmeVex API client pieces without a network. The key handler is chained in front of a
 * Recorder that keeps the outgoing request, so the headers it sends can be inspected.
 * ApiException's mapping from HTTP status to service status is checked case by case. A client list
 * body is read with Json.NET into ResponseClients.
 */
namespace PriraTor.Tests.Framework.IxmeVex
{
    using System;
    using System.Linq;
    using System.Net;
    using System.Net.Http;
    using System.Threading;
    using System.Threading.Tasks;
    using PriraTor.Connectors.IxmeVex.ApiClients;
    using PriraTor.Connectors.IxmeVex.ApiClients.MessageHandlers;
    using PriraTor.Connectors.IxmeVex.ApiClients.Models;
    using PriraTor.Connectors.IxmeVex.Service;
    using PriraTor.Connectors.Sdk.Service;
    using Newtonsoft.Json;
    using Xunit;

    public class IxmeVexApiClientTests
    {
        /// <summary>Stands where the network would be: keeps the request it is sent.</summary>
        private class Recorder : HttpMessageHandler
        {
            /// <summary>
            /// Holds the last request it was sent. Send makes a new Recorder each time, so it holds
            /// that call's request only.
            /// </summary>
            public HttpRequestMessage Request;

            protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken token)
            {
                Request = request;
                // Always answers 200 OK with no body, so only the request side of the handler is
                // under test.
                return Task.FromResult(new HttpResponseMessage(HttpStatusCode.OK));
            }
        }

        private static HttpRequestMessage Send(ApiKeyAuthenticationHandler handler, string callerClientKey)
        {
            var recorder = new Recorder();
            // The handler under test becomes the outer handler: it changes the request before the
            // recorder receives it.
            handler.InnerHandler = recorder;
            var request = new HttpRequestMessage(HttpMethod.Get, "http://127.0.0.1/clients");
            // The caller sets its own client-key, so the tests can see whether the handler
            // replaces it, keeps it or removes it.
            request.Headers.Add("client-key", callerClientKey);
            new HttpClient(handler).SendAsync(request).GetAwaiter().GetResult();
            return recorder.Request;
        }

        [Fact]
        public void KeyHandlerSendsTheThreeKeysInPlaceOfTheCallersValue()
        {
            var request = Send(new ApiKeyAuthenticationHandler("client-1", "vendor-2", "user-3"), "caller");

            // A single value: the caller's "caller" is replaced, not joined with the handler's
            // key.
            Assert.Equal(new[] { "client-1" }, request.Headers.GetValues("client-key"));
            Assert.Equal(new[] { "vendor-2" }, request.Headers.GetValues("vendor-key"));
            Assert.Equal(new[] { "user-3" }, request.Headers.GetValues("user-key"));
        }

        [Fact]
        public void BlankKeySendsNoHeaderNotEvenTheCallers()
        {
            // Both the empty string and null count as blank.
            var request = Send(new ApiKeyAuthenticationHandler("", null, "user-3"), "caller");

            // The caller's own client-key is removed as well, not just left alone.
            Assert.False(request.Headers.Contains("client-key"));
            Assert.False(request.Headers.Contains("vendor-key"));
            Assert.True(request.Headers.Contains("user-key"));
        }

        [Theory]
        [InlineData(HttpStatusCode.Forbidden, StatusCodes.LoginFailure)]
        [InlineData(HttpStatusCode.Unauthorized, StatusCodes.NotLoggedIn)]
        [InlineData(HttpStatusCode.ServiceUnavailable, StatusCodes.CommunicationFailure)]
        [InlineData(HttpStatusCode.NotFound, StatusCodes.PatientNotFound)]
        [InlineData(HttpStatusCode.InternalServerError, StatusCodes.OperationFailure)]
        [InlineData(HttpStatusCode.BadRequest, StatusCodes.OperationFailure)]
        public void ApiErrorMapsToServiceStatus(HttpStatusCode http, StatusCodes expected)
        {
            // Each status maps on its own: 403 to LoginFailure, 401 to NotLoggedIn, 503 to
            // CommunicationFailure and 404 to PatientNotFound. Both 500 and 400 fall to
            // OperationFailure. The "reply" text plays no part in the mapping.
            Assert.Equal(expected, new ApiException(http, "reply").GetServiceStatusCode());
        }

        /// <summary>
        /// The DataContract serializers skip [DataMember] on an overriding property, which every
        /// Response* Data is; Json.NET, the reader the models' own comments name, honours it.
        /// </summary>
        [Fact]
        public void ClientListReadsIntoResponseClients()
        {
            // Two rows sit under "clients". The first has portalEnabled and an empty entity
            // object; the second has only notes besides its number.
            var body = "{\"clients\":{\"totalCount\":2,\"pageIndex\":0,\"rows\":["
                + "{\"clientNumber\":\"C-001\",\"portalEnabled\":true,\"entity\":{}},"
                + "{\"clientNumber\":\"C-002\",\"notes\":\"new\"}]}}";

            // Json.NET fills Data from the "clients" member, which the DataContract serializers
            // would skip on this overriding property.
            var response = JsonConvert.DeserializeObject<ResponseClients>(body);

            Assert.Equal(2, response.Data.TotalCount);
            Assert.Equal(new[] { "C-001", "C-002" }, response.Data.Rows.Select(c => c.ClientNumber));
            Assert.True(response.Data.Rows[0].PortalEnabled);
            // An empty {} still yields an Entity object, not null.
            Assert.NotNull(response.Data.Rows[0].Entity);
            Assert.Equal("new", response.Data.Rows[1].Notes);
        }
    }
}
