namespace PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts;

/// <summary>A client action's outcome on the wire (the values of the SDK's ActionResult).</summary>
public enum ActionResult
{
    Success = 0,
    Succeeded = Success,
    Error = -1,
    Cancel = 1,
    None = 2,
    NotSupported = 3,
    Continue = 4,
    SoftError = 5,
    CompletedWithErrors = 6,
    SuccessRefreshRequired = 7,
    Skipped = 8,
    ProviderDecides = 9,
    BuiltinFields = 10,
    Unauthorised = 11,
    PasswordNotSpecified = 12,
    FailRetryable = 13,
    FailedDoNotRetry = 14
}
