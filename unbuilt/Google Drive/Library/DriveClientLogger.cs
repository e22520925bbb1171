namespace PriraTor.Connectors.Google.Drive.Library
{
    /// <summary>
    /// Used to log messages whenever http calls are made to the server.
    /// </summary>
    /// <param name="log_level">The severity of the log.</param>
    /// <param name="message">The message including the format.</param>
    /// <param name="args">The parameters that are used to replace the placeholders in the formatted message.</param>
    public delegate void DriveClientLogger(
        PriraTor.Connectors.Sdk.Core.LogLevel log_level,
        string message,
        params object[] args);
}
