using Microsoft.Extensions.Logging;

namespace PriraTor.IO;

/// <summary>
/// A safe file deleter whose failures are logged as information only.
/// </summary>
internal class InformationLoggedSafeFileDeleter : LoggedSafeFileDeleter
{
    public InformationLoggedSafeFileDeleter(ILogger logger)
        : base(logger)
    {
    }

    protected override LogLevel FailureLogLevel => LogLevel.Information;
}
