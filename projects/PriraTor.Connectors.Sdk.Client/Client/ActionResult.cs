namespace PriraTor.Connectors.Sdk.Client;

/// <summary>
/// Outcome of a client connector call. Each meaning has one value; the other spellings the connectors
/// use are aliases of it. A cast of -1 is a failure, default (0) is success.
/// </summary>
public enum ActionResult
{
    Success = 0,
    OK = Success,
    Ok = Success,
    SUCCESS = Success,
    Successful = Success,
    GENERAL_SUCCESS = Success,
    PRIRATOR_SYSTEM_SUCCESS = Success,
    Complete = Success,
    Completed = Success,
    Accepted = Success,
    Yes = Success,
    OkButton = Success,
    ITEM_SELECTED = Success,
    RecordSelected = Success,

    Error = -1,
    Failed = Error,
    FAILED = Error,
    Failure = Error,
    Fail = Error,
    E_FAIL = Error,
    OperationFailed = Error,
    GeneralError = Error,
    LocalError = Error,
    UploadFailed = Error,
    Exception = Error,
    EXCEPTION = Error,
    Unhandled = Error,
    PRIRATOR_SYSTEM_FAIL = Error,

    /// <summary>The user cancelled.</summary>
    Cancel = 1,
    CANCEL = Cancel,
    Canceled = Cancel,
    Cancelled = Cancel,
    CANCELLED = Cancel,
    UserCancel = Cancel,
    UserCanceled = Cancel,
    UserCancelled = Cancel,
    UserAborted = Cancel,
    Abort = Cancel,
    GENERAL_CANCEL = Cancel,
    PRIRATOR_USER_ABORT = Cancel,
    TASK_CANCELLED = Cancel,
    USER_BACK = Cancel,

    /// <summary>Nothing was done or chosen; not an error.</summary>
    None = 2,
    NoAction = None,
    NoChange = None,
    Unchanged = None,
    Ignore = None,
    NoResults = None,
    SuccessNoValue = None,
    ContinueProcessButNoActionFired = None,

    /// <summary>The provider does not offer this call (for example no browse for the field).</summary>
    NotSupported = 3,
    NotImplemented = NotSupported,

    /// <summary>Go on with the next step.</summary>
    Continue = 4,
    /// <summary>A failure that is not fatal (for example a browse that found nothing).</summary>
    SoftError = 5,
    CompletedWithErrors = 6,
    /// <summary>Success; the caller must read its fields again.</summary>
    SuccessRefreshRequired = 7,
    Skipped = 8,
    ProviderDecides = 9,
    /// <summary>Only the built-in upload fields apply.</summary>
    BuiltinFields = 10,

    /// <summary>The credentials were refused: sign in again.</summary>
    Unauthorised = 11,
    ReAuthenticate = Unauthorised,
    FAILED_RELOGIN_REQUIRED = Unauthorised,
    PasswordNotSpecified = 12,

    /// <summary>A failure worth retrying.</summary>
    FAIL_RETRYABLE = 13,
    /// <summary>A failure that must stop the job.</summary>
    FailedDoNotRetry = 14,
    ConnectorErrorDoNotContinue = FailedDoNotRetry,
    FailedAndTerminateProcess = FailedDoNotRetry,
    CriticalError = FailedDoNotRetry,
}
