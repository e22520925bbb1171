/*
 * Maps connector SDK status codes onto the API's response status codes, one name to the same name.
 */
using PriraTor.IntegrationServices.Contracts.V1.Response;

namespace PriraTor.IntegrationServices.Extensions
{
    internal static class StatusCodeExtensions
    {
        public static StatusCode ToStatusCode(this PriraTor.Connectors.Sdk.Service.StatusCodes status_code)
        {
            switch (status_code)
            {
                case PriraTor.Connectors.Sdk.Service.StatusCodes.Activated:
                    return StatusCode.Activated;

                case PriraTor.Connectors.Sdk.Service.StatusCodes.Deleted:
                    return StatusCode.Deleted;

                case PriraTor.Connectors.Sdk.Service.StatusCodes.Error:
                    return StatusCode.Error;

                case PriraTor.Connectors.Sdk.Service.StatusCodes.Queued:
                    return StatusCode.Queued;

                case PriraTor.Connectors.Sdk.Service.StatusCodes.Success:
                    return StatusCode.Success;

                // Any SDK status not listed above, including an undefined numeric value, is
                // reported as Pending instead of throwing, unlike the setting converters.
                default:
                    return StatusCode.Pending;
            }
        }
    }
}
