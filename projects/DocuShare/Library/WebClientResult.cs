using System;

namespace PriraTor.Connectors.DocuShare.Library
{
    /// <summary>
    /// Outcome of a web client call: success, or the error text to show.
    /// </summary>
    public class WebClientResult
    {
        public bool Success { get; protected set; }

        public string ErrorMessage { get; protected set; }

        public static WebClientResult Error(string error_message)
        {
            return new WebClientResult { ErrorMessage = error_message };
        }
    }

    /// <summary>
    /// Outcome of a web client call with its value; reading the value of a failed call throws with its error.
    /// </summary>
    public class WebClientResult<T> : WebClientResult
    {
        private T _value;

        public T Value => Success ? _value : throw new InvalidOperationException(ErrorMessage);

        public static WebClientResult<T> Ok(T value)
        {
            return new WebClientResult<T> { Success = true, _value = value };
        }

        public new static WebClientResult<T> Error(string error_message)
        {
            return new WebClientResult<T> { ErrorMessage = error_message };
        }
    }
}
