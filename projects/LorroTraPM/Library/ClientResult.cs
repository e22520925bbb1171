namespace PriraTor.Connectors.LorroTraSolutions.PracticeManagement.Library
{
    /// <summary>
    /// The outcome of a call to the practice-management server: on failure, the server's message.
    /// </summary>
    public class ClientResult
    {
        public bool Success { get; set; }

        public string ErrorMessage { get; set; } = string.Empty;
    }

    /// <summary>
    /// The outcome of a call that returns a value.
    /// </summary>
    public class ClientResult<T> : ClientResult
    {
        public T Value { get; set; }
    }
}
