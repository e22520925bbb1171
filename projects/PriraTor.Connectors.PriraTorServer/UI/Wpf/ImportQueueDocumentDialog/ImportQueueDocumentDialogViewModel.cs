/*
 * Holds the dialog state the view binds to: a busy flag, the list of rows, the selected row, and
 * three commands. Items stays null until the first successful refresh, and a null SelectedItem
 * disables Import. The command properties are plain auto-properties without change notification,
 * set once by the presenter's constructor before the view is attached.
 */
using PriraTor.UI.Wpf.Framework;

namespace PriraTor.Connectors.PriraTorServer.UI.Wpf.ImportQueueDocumentDialog
{
    class ImportQueueDocumentDialogViewModel : ObservableObject
    {
        private bool _isBusy;
        private DocumentQueueItemViewModel? _selectedItem;
        private IReadOnlyList<DocumentQueueItemViewModel>? _items;

        public bool IsBusy
        {
            get => _isBusy;
            set => SetValueProperty(ref _isBusy, value);
        }

        public DocumentQueueItemViewModel? SelectedItem
        {
            get => _selectedItem;
            set => SetProperty(ref _selectedItem, value);
        }

        public IReadOnlyList<DocumentQueueItemViewModel>? Items
        {
            get => _items;
            set => SetProperty(ref _items, value);
        }
        
        public IDelegateCommand? RefreshCommand { get; set; }
        public IDelegateCommand? ImportCommand { get; set; }
        public IDelegateCommand? CancelCommand { get; set; }
    }
}
