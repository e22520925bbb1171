namespace PriraTor.Archiver
{
    /// <summary>
    /// One event passed to an IEventLogger.
    /// </summary>
    public class LogEventDetails
    {
        public string Text { get; set; }

        public MessageSeverity SeverityLevel { get; set; }
    }
}
