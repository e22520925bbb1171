/*
 * An ILoggerProvider whose loggers pass each message on only while Enabled is on and its level
 * reaches MinSeverity. All loggers share one Write, which appends a timestamped line to the
 * current day's file. Enabled and MinSeverity are read on every call, so a change applies at once
 * to every logger already created.
 */
using LogLevel = PriraTor.Server.Api.Contracts.Models.LogLevel;

namespace PriraTor.Server.Web;

/// <summary>
/// Writes the server's log, when enabled, to one file a day in the log folder (yyyyMMdd.log), from the lowest
/// severity on.
/// </summary>
public class FileLogger : IFileLogger, ILoggerProvider
{
    public FileLogger(string log_directory)
    {
        LogDirectory = log_directory;
    }

    public bool Enabled { get; set; }

    public LogLevel MinSeverity { get; set; } = LogLevel.Information;

    public string LogDirectory { get; }

    /// <summary>
    /// Computed on each write from the local date, so logging moves to a new file when the day
    /// changes.
    /// </summary>
    public string CurrentFilePath => Path.Combine(LogDirectory, $"{DateTime.Now:yyyyMMdd}.log");

    public ILogger CreateLogger(string category_name) => new CategoryLogger(this, category_name);

    public void Dispose()
    {
    }

    private void Write(Microsoft.Extensions.Logging.LogLevel level, string category_name, string message, Exception exception)
    {
        lock (this)
        {
            // The folder is created on every write, so it may vanish while the server runs. The
            // lock keeps lines from different threads whole.
            Directory.CreateDirectory(LogDirectory);
            File.AppendAllText(CurrentFilePath, $"{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff} [{level}] {category_name}: {message}{(exception is null ? "" : System.Environment.NewLine + exception)}{System.Environment.NewLine}");
        }
    }

    private sealed class CategoryLogger(FileLogger file_logger, string category_name) : ILogger
    {
        public IDisposable BeginScope<TState>(TState state) => null;

        /// <summary>
        /// Compares by number: the Microsoft level against the value of MinSeverity, which is the
        /// contracts' own LogLevel.
        /// </summary>
        public bool IsEnabled(Microsoft.Extensions.Logging.LogLevel level) => file_logger.Enabled && (int)level >= (int)file_logger.MinSeverity;

        public void Log<TState>(Microsoft.Extensions.Logging.LogLevel level, EventId event_id, TState state, Exception exception, Func<TState, Exception, string> formatter)
        {
            if (IsEnabled(level))
            {
                file_logger.Write(level, category_name, formatter(state, exception), exception);
            }
        }
    }
}
