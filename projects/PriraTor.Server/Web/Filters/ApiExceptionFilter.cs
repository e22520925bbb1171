using PriraTor.Server.Api.Contracts.Responses;
using PriraTor.Server.Web.Exceptions;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Filters;

namespace PriraTor.Server.Web.Filters;

/// <summary>
/// Answers the route server's own exceptions with their status and an ApiError; any other exception goes on to
/// the server's error handler.
/// </summary>
public class ApiExceptionFilter : IExceptionFilter
{
    private readonly ILogger _logger;

    public ApiExceptionFilter(ILogger<ApiExceptionFilter> logger)
    {
        _logger = logger;
    }

    public void OnException(ExceptionContext context)
    {
        var status_code = context.Exception switch
        {
            RouteNotFoundException => StatusCodes.Status404NotFound,
            InvalidFileNameException => StatusCodes.Status400BadRequest,
            FileAlreadyExistsException => StatusCodes.Status409Conflict,
            _ => 0
        };
        if (status_code == 0)
        {
            return;
        }

        _logger.LogWarning("{Message}", context.Exception.Message);
        context.Result = new ObjectResult(new ApiError(context.Exception.Message)) { StatusCode = status_code };
        context.ExceptionHandled = true;
    }
}
