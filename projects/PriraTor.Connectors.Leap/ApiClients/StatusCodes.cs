/*
 * Status of a ClientResult; only Success counts as success.
 */
namespace PriraTor.Connectors.Leap.ApiClients
{
    public enum StatusCodes
    {
        Success,
        Error,
        Unauthorised,
        Cancelled
    }
}
