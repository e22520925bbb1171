/*
 * Logs the method and URI of each request before it is sent. After the inner handler returns, it
 * logs the status code, reason phrase and elapsed milliseconds, at Information level for success
 * codes and at Warning level otherwise.
 */
using System.Diagnostics;
using System.Net.Http;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.PriraTorServer.Http.MessageHandlers;

sealed class RequestLoggerHandler : DelegatingHandler
{
    private readonly ILogger _logger;

    public RequestLoggerHandler(ILogger logger)
    {
        _logger = logger;
    }
    
    protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellation_token)
    {
        var sw = Stopwatch.StartNew();
        _logger.LogInformation("HTTP {Method} {RequestUri}", request.Method, request.RequestUri);
        // If an inner handler throws, the exception propagates and no status line is logged.
        // Placed inside RetryHandler, this logs every attempt separately.
        HttpResponseMessage response = await base.SendAsync(request, cancellation_token).ConfigureAwait(false);
        sw.Stop();
        if (response.IsSuccessStatusCode)
        {
            _logger.LogInformation("StatusCode={StatusCode} ReasonPhrase={ReasonPhrase} ElapsedTime={ElapsedTime}ms", response.StatusCode, response.ReasonPhrase, sw.ElapsedMilliseconds);
        }
        else
        {
            _logger.LogWarning("StatusCode={StatusCode} ReasonPhrase={ReasonPhrase} ElapsedTime={ElapsedTime}ms", response.StatusCode, response.ReasonPhrase, sw.ElapsedMilliseconds);                
        }

        return response;
    }
}
