/*
 * Logs each MVC action twice, once before it runs and once after. Both lines carry the method, URI
 * and trace identifier, so a request and its response can be matched by the correlation id.
 */
using PriraTor.WebServices.Hosting;
using Microsoft.AspNetCore.Mvc.Filters;
using Microsoft.Extensions.Logging;


namespace PriraTor.WebServices.Filters
  {
  public class MessageLoggerFilter : IActionFilter
    {
    private readonly ILogger _logger;


    public MessageLoggerFilter(ILogger<MessageLoggerFilter> logger)
      {
      _logger = logger;
      }


    public void OnActionExecuting(ActionExecutingContext context)
      {
      var httpContext = context.HttpContext;
      var request = httpContext.Request;

      // The client endpoint appears only on the request line.
      _logger.LogInformation($"Request: {request.Method} {httpContext.RequestUri()} CorrelationId=\"{httpContext.TraceIdentifier}\" Client=\"{httpContext.ClientEndpoint()}\"");
      }


    public void OnActionExecuted(ActionExecutedContext context)
      {
      // The status code is logged only when a response object exists; otherwise no response line
      // is written.
      if (context.HttpContext.Response != null)
        {
        var httpContext = context.HttpContext;
        var request = httpContext.Request;
        var response = httpContext.Response;

        _logger.LogInformation($"Response: {request.Method} {httpContext.RequestUri()} CorrelationId=\"{httpContext.TraceIdentifier}\" StatusCode=\"{response.StatusCode}\"");
        }
      }
    }
  }
