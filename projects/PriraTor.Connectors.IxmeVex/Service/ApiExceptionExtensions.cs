/*
 * Translates the HTTP status carried by an ApiException into the connector SDK's StatusCodes
 * value, so a failed API call can be reported in SDK terms. Forbidden maps to a login failure,
 * while Unauthorized maps to not logged in.
 */
using PriraTor.Connectors.IxmeVex.ApiClients;
using PriraTor.Connectors.Sdk.Service;
using System.Net;

namespace PriraTor.Connectors.IxmeVex.Service
{
    static class ApiExceptionExtensions
    {
        public static PriraTor.Connectors.Sdk.Service.StatusCodes GetServiceStatusCode(this ApiException ex)
        {
            switch (ex.StatusCode)
            {
                case HttpStatusCode.Forbidden:
                    return Sdk.Service.StatusCodes.LoginFailure;

                case HttpStatusCode.Unauthorized:
                    return Sdk.Service.StatusCodes.NotLoggedIn;

                case HttpStatusCode.ServiceUnavailable:
                    return Sdk.Service.StatusCodes.CommunicationFailure;
                case HttpStatusCode.NotFound:
                    return Sdk.Service.StatusCodes.PatientNotFound;

                // Any other status falls through to a generic operation failure, including other
                // 4xx and 5xx codes.
                default:
                    return Sdk.Service.StatusCodes.OperationFailure;
            }
        }
    }
}
