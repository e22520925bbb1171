namespace PriraTor.Connectors.Sdk.Service;

/// <summary>
/// Outcome of a service call. Each value carries one meaning; the other names are the spellings the
/// connectors use for the same outcome.
/// </summary>
public enum StatusCodes
{
    Success = 0,
    OK = Success,
    Ok = Success,
    S_OK = Success,
    AOK = Success,
    Successful = Success,
    Good = Success,
    OkCompleted = Success,

    Warning = 1,

    Error = 2,
    Failed = Error,
    Fail = Error,
    Failure = Error,
    Failed_Item = Error,
    E_FAIL = Error,
    GeneralError = Error,
    InternalError = Error,
    RuntimeError = Error,
    UnknownError = Error,
    FailedWithError = Error,
    OperationFailure = Error,
    RemoteServiceError = Error,
    ObjectProcessingError = Error,
    FailedToDownloadDocument = Error,

    NotFound = 3,
    FileNotFound = NotFound,
    PatientNotFound = NotFound,

    /// <summary>The credentials were refused.</summary>
    Unauthorised = 4,
    Unauthorized = Unauthorised,
    NotAuthorised = Unauthorised,
    NotAuthenticated = Unauthorised,
    AuthenticationFailed = Unauthorised,
    AuthenticationError = Unauthorised,
    AuthError = Unauthorised,
    AuthorisationFailed = Unauthorised,
    InvalidCredentials = Unauthorised,
    IncorrectCredentials = Unauthorised,
    LoginFailure = Unauthorised,
    E_USER_NOT_AUTHORISED = Unauthorised,

    Forbidden = 5,
    AccessDenied = Forbidden,

    /// <summary>The user must sign in (again) interactively; see ActionResult.InteractiveAuthorisationRequired.</summary>
    AuthenticationRequired = 6,
    AuthRequired = AuthenticationRequired,
    AuthorizationRequiredError = AuthenticationRequired,
    OkNeedsInteractiveUserAuth = AuthenticationRequired,
    NotLoggedIn = AuthenticationRequired,
    SessionExpired = AuthenticationRequired,

    ConnectionFailed = 7,
    ConnectionFailedError = ConnectionFailed,
    CommunicationFailure = ConnectionFailed,

    FailedIncorrectConfiguration = 8,

    IndexDataError = 9,

    InvalidLicense = 10,

    Activated = 11,
    Deleted = 12,
    Queued = 13
}
