/*
 * Carries the outcome of a client call: a Success flag with an optional ErrorMessage, plus a Value
 * in the generic form. Setters are not public, so instances come from the Ok and Error factories.
 * The generic class hides those factories with new so that they return ClientResult<T>.
 */
namespace PriraTor.Connectors.Ewa.Library
{
    public class ClientResult
    {
        public bool Success { get; protected set;  }

        public string ErrorMessage { get; protected set; }

        public static ClientResult Ok()
        {
            return new ClientResult { Success = true };
        }

        public static ClientResult Error(string error_message)
        {
            return new ClientResult { Success = false, ErrorMessage = error_message };
        }
    }

    public class ClientResult<T> : ClientResult
    {
        public T Value { get; private set; }

        public static new ClientResult<T> Ok(T value)
        {
            return new ClientResult<T> { Success = true, Value = value };
        }

        public static new ClientResult<T> Error(string error_message)
        {
            return new ClientResult<T> { Success = false, ErrorMessage = error_message };
        }        
    }          
}
