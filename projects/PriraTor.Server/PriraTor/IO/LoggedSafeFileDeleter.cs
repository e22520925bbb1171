using Microsoft.Extensions.Logging;

namespace PriraTor.IO;

/// <summary>
/// Deletes a file without throwing: a missing file is no error, and a failure is logged as a warning.
/// </summary>
internal class LoggedSafeFileDeleter
{
    private readonly ILogger _logger;

    public LoggedSafeFileDeleter(ILogger logger)
    {
        _logger = logger;
    }

    protected virtual LogLevel FailureLogLevel => LogLevel.Warning;

    public void Delete(string file_path)
    {
        try
        {
            if (File.Exists(file_path))
            {
                File.Delete(file_path);
                _logger.LogDebug("Deleted file '{FilePath}'", file_path);
            }
        }
        catch (Exception ex)
        {
            _logger.Log(FailureLogLevel, ex, "Unable to delete file '{FilePath}'", file_path);
        }
    }
}
