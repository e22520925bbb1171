namespace PriraTor.Archiver
{
    internal static class CommonFunctions
    {
        /// <summary>
        /// Passes the message to the event logger; without one it is dropped.
        /// </summary>
        internal static void DebugMessage(IEventLogger log, string log_message, MessageSeverity message_severity)
        {
            log?.LogEvent(new LogEventDetails { Text = log_message, SeverityLevel = message_severity });
        }
    }
}
