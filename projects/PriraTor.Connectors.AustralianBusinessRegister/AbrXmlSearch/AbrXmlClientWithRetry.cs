namespace PriraTor.Connectors.AustralianBusinessRegister.AbrXmlSearch {
    using System;
    using System.IO;
    using System.Net;
    using System.ServiceModel;
    using System.Threading.Tasks;
    using Microsoft.Extensions.Logging;

    /// <summary>
    /// The service side's search client: a call that fails in transport (no answer, a timeout; under Mono a
    /// WebException or IOException) is tried again, on a new channel when the old one faulted. A SOAP fault or the
    /// register's own exception record is an answer and is not.
    /// </summary>
    internal sealed class AbrXmlClientWithRetry : IDisposable {

        const int ATTEMPTS = 3;

        ABRXMLSearchSoapClient _client;

        readonly ILogger _logger;

        public AbrXmlClientWithRetry(ABRXMLSearchSoapClient client, ILogger logger) {
            _client = client;
            _logger = logger;
        }

        public async Task<SearchByABNv201408Response> SearchByABNv201408Async(string searchString, string includeHistoricalDetails, string authenticationGuid) {
            for (var attempt = 1; ; attempt++) {
                try {
                    return await _client.SearchByABNv201408Async(searchString, includeHistoricalDetails, authenticationGuid).ConfigureAwait(false);
                }
                catch (Exception ex) when (attempt < ATTEMPTS && (ex is TimeoutException || ex is WebException || ex is IOException || ex is CommunicationException && !(ex is FaultException))) {
                    _logger?.LogWarning(ex, $"ABR search attempt {attempt} of {ATTEMPTS} failed: {ex.Message}");
                    if (_client.State == CommunicationState.Faulted) {
                        _client.Abort();
                        _client = new ABRXMLSearchSoapClient(_client.Endpoint.Binding, _client.Endpoint.Address);
                    }
                    await Task.Delay(TimeSpan.FromSeconds(attempt)).ConfigureAwait(false);
                }
            }
        }

        public void Dispose() {
            if (_client.State == CommunicationState.Faulted)
                _client.Abort();
            else
                ((IDisposable)_client).Dispose();
        }
    }
}
