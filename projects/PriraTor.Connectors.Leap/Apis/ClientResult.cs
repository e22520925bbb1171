/*
 * Wraps the outcome of each Leap API call as a status code, an optional error message and, in the
 * generic subclass, a typed value. Callers build results through the static factories, because the
 * setters are not public. Success is derived from StatusCode rather than stored. The generic
 * subclass hides the base factories with "new", so ClientResult<T>.Ok/Error/Unauthorised return
 * typed results that still pass wherever a plain ClientResult is expected.
 */
namespace PriraTor.Connectors.Leap.Apis
{
    public class ClientResult
    {
        /// <summary>
        /// StatusCodes.Success is the enum's first member and so its default, so a result built
        /// with the parameterless constructor and no status reports Success.
        /// </summary>
        public StatusCodes StatusCode {get; protected set;}
        /// <summary>
        /// True only for Success; Unauthorised and Error both count as failure.
        /// </summary>
        public bool        Success    => StatusCode == StatusCodes.Success;

        /// <summary>
        /// Left null by the Ok factories.
        /// </summary>
        public string      ErrorMessage {get; protected set;}

        //--------------------------------------------------

        public static ClientResult Ok() 
        {
            return new ClientResult()
            {
                StatusCode = StatusCodes.Success
            };
        }

        /// <summary>
        /// Lets callers write ClientResult.Ok(value) with T inferred, e.g. Ok(5) yields
        /// ClientResult&lt;int&gt; with Value 5.
        /// </summary>
        public static ClientResult<T> Ok<T>(T value) 
        {
            return ClientResult<T>.Ok(value);
        }

        public static ClientResult Error(string error_message)
        {
            return new ClientResult()
            {
                StatusCode   = StatusCodes.Error,
                ErrorMessage = error_message
            };
        }

        /// <summary>
        /// Copies only the message; the status is always Error, so Unauthorised("denied") becomes
        /// Error with message "denied".
        /// </summary>
        public static ClientResult Error(ClientResult error_result)
        {
            return new ClientResult()
            {
                StatusCode   = StatusCodes.Error,
                ErrorMessage = error_result.ErrorMessage
            };
        }

        public static ClientResult Unauthorised(string error_message)
        {
            return new ClientResult()
            {
                StatusCode   = StatusCodes.Unauthorised,
                ErrorMessage = error_message
            };
        }

    }

    //--------------------------------------------------

    public class ClientResult<T> : ClientResult
    {
        /// <summary>
        /// Holds default(T) on Error and Unauthorised results, so check Success before reading it.
        /// </summary>
        public T Value {get; private set;}

        public static new ClientResult<T> Ok(T value) 
        {
            return new ClientResult<T>()
            {
                StatusCode = StatusCodes.Success,
                Value      = value
            };
        }

        public static new ClientResult<T> Error(string error_message)
        {
            return new ClientResult<T>()
            {
                StatusCode   = StatusCodes.Error,
                ErrorMessage = error_message
            };
        }

        public static new ClientResult<T> Unauthorised(string error_message)
        {
            return new ClientResult<T>()
            {
                StatusCode   = StatusCodes.Unauthorised,
                ErrorMessage = error_message
            };
        }

        /// <summary>
        /// Turns any result into a typed Unauthorised one while keeping its message.
        /// </summary>
        public static ClientResult<T> Unauthorised(ClientResult error_result)
        {
            return new ClientResult<T>()
            {
                StatusCode   = StatusCodes.Unauthorised,
                ErrorMessage = error_result.ErrorMessage
            };
        }

    }

    //--------------------------------------------------

    public enum StatusCodes
    {
        Success,
        Error,
        Unauthorised
    }

}
