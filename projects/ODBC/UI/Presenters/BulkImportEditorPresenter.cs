using System.Data;
using System.Data.Odbc;

using PriraTor.Connectors.Odbc.Data;
using PriraTor.Connectors.Odbc.Data.Windows;
using PriraTor.Connectors.Odbc.UI.FrameWork;
using PriraTor.Connectors.Odbc.UI.Views;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.UI.Wpf.Framework;

namespace PriraTor.Connectors.Odbc.UI.Presenters
{
    /// <summary>
    /// The bulk-import editor: the search query, the record file path and the update statement, edited in place, and the
    /// rows the search query finds now, so that the columns their placeholders name can be seen.
    /// </summary>
    internal class BulkImportEditorPresenter : WindowPresenter<BulkImportEditorView>
    {
        private readonly IContext _context;
        private readonly OdbcConnection _connection;
        private DataView _records;
        private string _error;

        public BulkImportEditorPresenter(IContext context, OdbcConnection connection, BulkImportSettings settings)
        {
            _context = context;
            _connection = connection;
            Settings = settings;
            Search = new DelegateCommand(FindRecords);
        }

        public BulkImportSettings Settings { get; }

        public DelegateCommand Search { get; }

        public DataView Records
        {
            get => _records;
            private set => SetProperty(ref _records, value);
        }

        public string Error
        {
            get => _error;
            private set => SetProperty(ref _error, value);
        }

        private void FindRecords()
        {
            var result = new SqlQuery(_context.Logger).ExecuteNoThrow(_connection, new DbProviderFactoriesExtensions(_context.Logger).SaferGetFactory(_connection),
                _context.ReplacePlaceholders(Settings.SearchQuery));
            Records = result.DataTable?.DefaultView;
            Error = result.ErrorMessage;
        }
    }
}
