/*
 * Each item keeps its title and logs one information entry for each non-empty status message it is
 * given, whether directly, through Update or through Complete. Values and maxima are stored but
 * never logged, and the owner window and minimum advance time are ignored.
 */
using System.Windows.Forms;
using Microsoft.Extensions.Logging;
using PriraTor.Connectors.Sdk.Client;

namespace PriraTor.ConnectorHost;

/// <summary>The progress displays of a request: the host shows no window, so their messages go to the connector's log.</summary>
internal sealed class LoggedProgressItems : IProgressItems
{
    private readonly ILogger _logger;

    public LoggedProgressItems(ILogger logger)
    {
        _logger = logger;
    }

    public IProgressItem CreateItem(string title, string status_text = "", int status_max = 0, int minimum_advance_time_milliseconds = 0)
    {
        // Setting StatusMessage in the initializer logs status_text at once when it is non-empty.
        // With the default "" nothing is logged.
        return new Item(_logger, title) { StatusMessage = status_text, StatusMax = status_max };
    }

    public IProgressItem CreateItem(string title, string status_text, int status_max, int minimum_advance_time_milliseconds, IWin32Window owner)
    {
        return CreateItem(title, status_text, status_max, minimum_advance_time_milliseconds);
    }

    private sealed class Item : IProgressItem
    {
        private readonly ILogger _logger;
        private readonly string _title;
        private string _statusMessage;

        public Item(ILogger logger, string title)
        {
            _logger = logger;
            _title = title;
        }

        public string StatusMessage
        {
            get => _statusMessage;
            set
            {
                _statusMessage = value;
                // Null or empty messages are stored but not logged, so Complete(null) only moves
                // the value to the maximum.
                if (!string.IsNullOrEmpty(value))
                    _logger.LogInformation("{Title}: {Message}", _title, value);
            }
        }

        public int StatusValue { get; set; }

        public int StatusMax { get; set; }

        public bool UserCancelled => false;

        public void Update(string status, int value)
        {
            StatusValue = value;
            StatusMessage = status;
        }

        public void Complete(string message)
        {
            // With StatusMax 10, for example, the value becomes 10 before the closing message is
            // set and logged.
            StatusValue = StatusMax;
            StatusMessage = message;
        }

        public void Dispose()
        {
        }
    }
}
