namespace PriraTor.Connectors.VelviNix.Ecm.Library
{
    /// <summary>
    /// Outcome of an ECM client call: success, or the error text to show.
    /// </summary>
    public class EcmClientResult
    {
        public bool Success { get; protected set; }

        public string ErrorMessage { get; protected set; }

        public static EcmClientResult Ok()
        {
            return new EcmClientResult { Success = true };
        }

        public static EcmClientResult Error(string error_message)
        {
            return new EcmClientResult { ErrorMessage = error_message };
        }
    }

    /// <summary>
    /// Outcome of an ECM client call with its value (default when the call failed).
    /// </summary>
    public class EcmClientResult<T> : EcmClientResult
    {
        public T Value { get; private set; }

        public static EcmClientResult<T> Ok(T value)
        {
            return new EcmClientResult<T> { Success = true, Value = value };
        }

        public new static EcmClientResult<T> Error(string error_message)
        {
            return new EcmClientResult<T> { ErrorMessage = error_message };
        }
    }
}
