using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Microsoft.Graph;
using PriraTor.Connectors.Microsoft.Office365.Outlook.ApiLibrary;
using PriraTor.Connectors.Microsoft.Office365.Outlook.Common;
using PriraTor.Connectors.Microsoft.Office365.Outlook.UI.SelectEmails.Common;

namespace PriraTor.Connectors.Microsoft.Office365.Outlook.UI.SelectEmails.Presenters
{
    /// <summary>
    /// The select-emails window's data: the source folder's emails that pass the filters, loaded a page at a time as
    /// the user scrolls (or all at once), and the emails the user picked.
    /// </summary>
    internal class SelectEmailsWindowPresenter
    {
        private readonly ILogger _logger;
        private readonly SelectEmailsSettings _settings;
        private bool _loading;

        public SelectEmailsWindowPresenter(ILogger logger, OutlookMailboxClient client, EmailDownloadOptions download_options, SelectEmailsSettings settings)
        {
            _logger = logger;
            _settings = settings;
            var pages = client.GetMessagesAsync(download_options.SourceFolderId, download_options.MessageFilterOptions, 0);
            if (!pages.Success)
                throw new Exception(pages.ErrorMessage);
            Messages = new IncrementalMessageCollection(pages.Value, download_options.MessageFilterOptions.DownloadCountLimit);
        }

        public ISupportIncrementalLoading<Message> Messages { get; }

        public List<Message> SelectedMessages { get; } = new List<Message>();

        /// <summary>
        /// Loads the next page (every page when the window does not load incrementally); a failure is logged.
        /// </summary>
        public async Task LoadMoreAsync(CancellationToken cancellation_token = default)
        {
            if (_loading)
                return;
            _loading = true;
            try
            {
                do
                {
                    await Messages.LoadMoreItemsAsync(cancellation_token);
                } while (!_settings.IncrementalLoad && Messages.HasMoreItems);
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, "Loading emails failed");
            }
            finally
            {
                _loading = false;
            }
        }
    }
}
