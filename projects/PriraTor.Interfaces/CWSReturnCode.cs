namespace PriraTor.Interfaces
{
    /// <summary>
    /// The same status codes under the names 007's output and upload handlers use.
    /// </summary>
    public enum CWSReturnCode
    {
        CWS_RC_FAILURE = -1,
        CWS_RC_USER_CANCEL = 0,
        CWS_RC_SUCCESS = 1,
        CWS_RC_FAILURE_USER_LOGIN_NEEDED = 2
    }
}
