namespace PriraTor.Connectors.DocuShare.Flex.Library
{
    /// <summary>
    /// Outcome of a FlexClient call: success, or the error text to show.
    /// </summary>
    public class FlexClientResult
    {
        public bool Success { get; protected set; }

        public string ErrorMessage { get; protected set; }

        public static FlexClientResult Ok()
        {
            return new FlexClientResult { Success = true };
        }

        public static FlexClientResult Error(string error_message)
        {
            return new FlexClientResult { ErrorMessage = error_message };
        }
    }

    /// <summary>
    /// Outcome of a FlexClient call with its value (default when the call failed).
    /// </summary>
    public class FlexClientResult<T> : FlexClientResult
    {
        public T Value { get; private set; }

        public static FlexClientResult<T> Ok(T value)
        {
            return new FlexClientResult<T> { Success = true, Value = value };
        }

        public new static FlexClientResult<T> Error(string error_message)
        {
            return new FlexClientResult<T> { ErrorMessage = error_message };
        }
    }
}
