/*
 * Writes single-line log entries for HTTP traffic through the logger it is given.
 * StaticFileExtensions passes one of these to the static file middleware, which logs an
 * information entry for each file served. LogResponseException logs a warning with the request
 * method, path and query, trace identifier, status code and exception message.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.StaticFiles;
using Microsoft.Extensions.Logging;

namespace PriraTor.WebServices.Hosting
{
    public class MessageLogger
    {
        private readonly ILogger _logger;

        public MessageLogger(ILogger logger)
        {
            _logger = logger;
        }

        public void LogStaticFileRequest(StaticFileResponseContext context)
        {
            HttpContext http_context = context.Context;

            HttpRequest http_request = http_context.Request;

            _logger.LogInformation($"Static File Request: {http_request.Method} {http_context.RequestUri()} Client=\"{http_context.ClientEndpoint()}\"");
        }

        public void LogResponseException(HttpContext context, Exception ex)
        {
            HttpRequest http_request = context.Request;

            HttpResponse http_response = context.Response;

            // The status code is read from the response as it stands when this is called, so it
            // depends on what was already set.
            _logger.LogWarning($"Response: {http_request.Method} {context.RequestUri()} CorrelationId=\"{context.TraceIdentifier}\" StatusCode=\"{http_response.StatusCode}\" Exception=\"{ex.Message}\"");
        }
    }
}
