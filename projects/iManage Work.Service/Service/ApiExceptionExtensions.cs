using System.Net;
using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.weldaVoWork.Library;

namespace PriraTor.Connectors.iManageWork.Service;

internal static class ApiExceptionExtensions
{
    /// <summary>
    /// The service status of a refused request.
    /// </summary>
    public static StatusCodes GetServiceStatusCode(this ApiException ex)
    {
        switch (ex.StatusCode)
        {
            case HttpStatusCode.Unauthorized:
                return StatusCodes.Unauthorised;
            case HttpStatusCode.Forbidden:
                return StatusCodes.Forbidden;
            case HttpStatusCode.NotFound:
                return StatusCodes.NotFound;
            default:
                return StatusCodes.Error;
        }
    }
}
