namespace PriraTor.Archiver
{
    /// <summary>
    /// This interface provides a generic way to log events, changes and messages
    /// </summary>
    public interface IEventLogger
    {
        /// <summary>
        /// Log the supplied event details. Used to log messages and events such as account/client creation
        /// record termination, background processing etc.
        /// </summary>
        bool LogEvent(LogEventDetails event_details);
    }
}
