using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.Shared.Core.IO
{
    /// <summary>
    /// A safe file deleter for temporary copies that another program may still hold: a failure is
    /// logged as information only.
    /// </summary>
    internal class InformationLoggedSafeFileDeleter : LoggedSafeFileDeleter
    {
        public InformationLoggedSafeFileDeleter(ILogger logger)
            : base(logger)
        {
        }

        protected override LogLevel FailureLogLevel => LogLevel.Information;
    }
}
