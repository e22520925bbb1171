/*
 * Adds a fixed API key to every outgoing HTTP request in the handler pipeline as an X-Api-Key
 * header. The key comes from the options supplied when the handler is constructed.
 */
namespace PriraTor.Connectors.PriraTorServer.Authentication;

using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

internal class ApiKeyAuthenticationHandler : DelegatingHandler
{
    private const string API_KEY_HEADER = "X-Api-Key";

    private readonly ApiKeyAuthenticationOptions _options;

    public ApiKeyAuthenticationHandler(ApiKeyAuthenticationOptions options)
    {
        _options = options;
    }

    protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellation_token)
    {
        // TryAddWithoutValidation skips the header value format checks.
        request.Headers.TryAddWithoutValidation(API_KEY_HEADER, _options.ApiKey);

        return base.SendAsync(request, cancellation_token);
    }
}
