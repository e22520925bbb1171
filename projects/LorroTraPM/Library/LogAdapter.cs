using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.LorroTraSolutions.PracticeManagement.Library
{
    /// <summary>
    /// The host's logger, as the LorroTra client and its factory write to it.
    /// </summary>
    public class LogAdapter
    {
        private readonly ILogger _logger;

        public LogAdapter(ILogger logger)
        {
            _logger = logger;
        }

        public void Info(string message) => _logger?.LogInformation(message);

        public void Warning(string message) => _logger?.LogWarning(message);
    }
}
