/*
 * Ok is an alias of Success, and both are zero, so a StatusCode that is not set reads as Success.
 */
namespace PriraTor.IntegrationServices.Contracts.V1.Response
{
    /// <summary>Outcome of an integration call.</summary>
    public enum StatusCode
    {
        Success,
        Ok = Success,
        Pending,
        Error,
        ConnectorError,
        Activated,
        Deleted,
        Queued
    }
}
