/*
 * Holds the outcome of an API client call: a status, an error message for failures and, in the
 * generic subclass, a value. The status can only be set through the static factories, because the
 * setters are protected or private. Success is true only for StatusCodes.Success, so Unauthorised
 * also counts as a failure.
 */
namespace PriraTor.Connectors.Bellerio.PEPPOL.ApiClients;

public class ClientResult
{
    public StatusCodes StatusCode { get; protected set; }

    public bool Success => StatusCode == StatusCodes.Success;

    public string ErrorMessage { get; protected set; }

    public static ClientResult Ok()
    {
        return new ClientResult()
        {
            StatusCode = StatusCodes.Success,
        };
    }


    /// <summary>
    /// Lets callers write ClientResult.Ok(value) and get the generic type back, with T inferred
    /// from the argument.
    /// </summary>
    public static ClientResult<T> Ok<T>(T value)
    {
        return ClientResult<T>.Ok(value);
    }

    public static ClientResult Error(string error_message)
    {
        return new ClientResult()
        {
            StatusCode = StatusCodes.Error,
            ErrorMessage = error_message
        };
    }


    /// <summary>
    /// Only the message is copied from the given result, and the status is always Error, even if
    /// the source was Unauthorised or a success.
    /// </summary>
    public static ClientResult Error( ClientResult error_result )
    {
        return new ClientResult()
        {
            StatusCode = StatusCodes.Error,
            ErrorMessage = error_result.ErrorMessage
        };
    }

    public static ClientResult Unauthorised(string error_message)
    {
        return new ClientResult()
        {
            StatusCode = StatusCodes.Unauthorised,
            ErrorMessage = error_message,
        };
    }
}

public class ClientResult<T> : ClientResult
{
    public T? Value { get; private set; }

    public static new ClientResult<T> Ok(T value)
    {
        return new ClientResult<T>()
        {
            StatusCode = StatusCodes.Success,
            Value = value,
        };
    }

    public static new ClientResult<T> Error(string error_message)
    {
        return new ClientResult<T>()
        {
            StatusCode = StatusCodes.Error,
            ErrorMessage = error_message
        };
    }

    public static new ClientResult<T> Unauthorised(string error_message)
    {
        return new ClientResult<T>()
        {
            StatusCode = StatusCodes.Unauthorised,
            ErrorMessage = error_message,
        };
    }

    /// <summary>
    /// Turns a non-generic failure into a typed one and keeps its message. Value stays at its
    /// default.
    /// </summary>
    public static ClientResult<T> Unauthorised(ClientResult error_result)
    {
        return new ClientResult<T>()
        {
            StatusCode = StatusCodes.Unauthorised,
            ErrorMessage = error_result.ErrorMessage
        };
    }
}
