using Microsoft.AspNetCore.Mvc.Filters;
using Microsoft.Extensions.Logging;

namespace PriraTor.WebServices.Filters
{
    /// <summary>
    /// Implements a global exception filter that will be notified when an unhandled exception occurs
    /// </summary>
    public class ExceptionFilter : IExceptionFilter
    {
        private readonly ILogger _logger;

        public ExceptionFilter(ILogger<ExceptionFilter> logger)
        {
            _logger = logger;
        }

        public void OnException(ExceptionContext context)
        {
            // Only logs; the exception is not marked handled, so normal error handling still runs.
            _logger.LogWarning($"Exception: CorrelationId=\"{context.HttpContext.TraceIdentifier}\" Message=\"{context.Exception.Message}\" StackTrace=\"{context.Exception.StackTrace}\"");
        }
    }
}
