/*
 * Drives a save dialog that either creates a new document in a chosen folder or uploads the local
 * file as a new version of an existing document. SaveMethod picks which browse command is enabled
 * and which rule CanSave applies, and each setter that feeds CanSave re-queries the commands so
 * the buttons follow the input. Browsing opens a folder-or-document picker through the window
 * manager; a picked document is resolved to its path and id through the service client. Saving
 * either hands off to a nested new-document dialog or uploads directly, then records
 * SavedDocumentId and closes this window by setting its DialogResult.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows;
using Microsoft.Extensions.Logging;
using PriraTor.Connectors.MelriDex.Library;
using PriraTor.Connectors.MelriDex.UI.Forms;
using PriraTor.Connectors.MelriDex.UI.Views;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.UI;
using PriraTor.UI.Wpf.Framework;
using Forms = System.Windows.Forms;

namespace PriraTor.Connectors.MelriDex.UI.ViewModels
{
    public class OutputDocumentViewModel : ObservableObject
    {
        #region Dependencies

        readonly IContext _context;
        readonly ServiceClient _client;
        readonly Window _window;

        #endregion

        #region Properties

        /// <summary>
        /// Selects between the NewDocument and NewVersion branches in CanBrowseFolder,
        /// CanBrowseDocument, CanSave and OnSave; any other value disables saving.
        /// </summary>
        private OutputDocumentMethods _saveMethod;

        private string _folderPath;
        private bool _reuseFolderPath;

        private string _documentPath;
        private int? _documentId;
        private int? _savedDocumentId;

        private string _versionComments;

        private ISetting _newDocumentWindowPosition;
        private ISetting _browseFormPosition;
        private ISetting _workflowFormPosition;

        #endregion

        #region ObservableProperties

        public OutputDocumentMethods SaveMethod
        {
            get { return _saveMethod; }
            set
            {
                // Changing the method flips which browse button is enabled and which fields
                // CanSave checks, so all three commands are re-queried.
                SetValueProperty(ref _saveMethod, value);
                BrowseFolderCommand.RaiseCanExecuteChanged();
                BrowseDocumentCommand.RaiseCanExecuteChanged();
                SaveCommand.RaiseCanExecuteChanged();
            }
        }

        public string FolderPath
        {
            get
            {
                return _folderPath;
            }
            set
            {
                SetProperty(ref _folderPath, value);
                SaveCommand.RaiseCanExecuteChanged();
            }
        }

        public bool ReuseFolderPath
        {
            get { return _reuseFolderPath; }
            set { SetValueProperty(ref _reuseFolderPath, value); }
        }

        public string DocumentPath
        {
            get
            {
                return _documentPath;
            }
            set
            {
                SetProperty(ref _documentPath, value);
                SaveCommand.RaiseCanExecuteChanged();
            }
        }

        public int? DocumentId
        {
            get
            {
                return _documentId;
            }
            set
            {
                // Compared before notifying, so assigning the same id, including null to null,
                // raises nothing; CanSave does not read the id, so no command is re-queried here.
                if(_documentId != value)
                {
                    _documentId = value;
                    this.NotifyPropertyChanged(nameof(DocumentId));
                }
            }
        }

        public int? SavedDocumentId
        {
            get
            {
                return _savedDocumentId;
            }
            set
            {
                // Filled by SaveNewDocument from the nested view model and by SaveNewVersion after
                // a successful upload; it stays null if neither path assigns it.
                if (_savedDocumentId != value)
                {
                    _savedDocumentId = value;
                    this.NotifyPropertyChanged(nameof(SavedDocumentId));
                }
            }
        }

        public string VersionComments
        {
            get
            {
                return _versionComments;
            }
            set
            {
                SetProperty(ref _versionComments, value);
                // Comments are required for a new version, so each edit re-queries SaveCommand.
                SaveCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Passed to the window manager when the nested new-document view is shown, alongside
        /// BrowseFormPosition for the picker and WorkflowFormPosition, which is handed on to the
        /// nested view model.
        /// </summary>
        public ISetting NewDocumentWindowPosition
        {
            get { return _newDocumentWindowPosition; }
            set { SetProperty(ref _newDocumentWindowPosition, value); }
        }

        public ISetting BrowseFormPosition
        {
            get { return _browseFormPosition; }
            set { SetProperty(ref _browseFormPosition, value); }
        }

        public ISetting WorkflowFormPosition
        {
            get { return _workflowFormPosition; }
            set { SetProperty(ref _workflowFormPosition, value); }
        }

        /// <summary>
        /// The file on disk that is uploaded as a new version or given to the new-document view; it
        /// is fixed at construction.
        /// </summary>
        public string LocalFilePath { get; }

        public string DefaultFolderPath { get; }

        #endregion

        #region Commands

        public DelegateCommand BrowseFolderCommand { get; }

        public DelegateCommand BrowseDocumentCommand { get; }

        public DelegateCommand ResetCommand { get; }

        public DelegateCommand SaveCommand { get; }

        public DelegateCommand CancelCommand { get; }

        #endregion

        #region Constructors

        /// <summary>
        /// In design mode the null checks are skipped and the dependencies stay null, so the
        /// designer can build the view model without a context, client or window.
        /// </summary>
        public OutputDocumentViewModel(IContext context, ServiceClient client, string local_file_path, string default_folder_path, Window window)
        {
            if (!DesignerProperties.GetIsInDesignMode(new DependencyObject()))
            {
                _context = context ?? throw new ArgumentNullException(nameof(context));
                _client = client ?? throw new ArgumentNullException(nameof(client));
                _window = window ?? throw new ArgumentNullException(nameof(window));
            }

            LocalFilePath = local_file_path;

            DefaultFolderPath = default_folder_path;

            // The commands must exist before LoadDefaults runs, because the property setters it
            // calls raise CanExecuteChanged on them.
            BrowseFolderCommand = new DelegateCommand(OnBrowseFolder, CanBrowseFolder);
            BrowseDocumentCommand = new DelegateCommand(OnBrowseDocument, CanBrowseDocument);
            ResetCommand = new DelegateCommand(LoadDefaults);
            CancelCommand = new DelegateCommand(OnCancel);
            SaveCommand = new DelegateCommand(OnSave, CanSave);

            LoadDefaults();
        }
        #endregion

        #region Methods

        /// <summary>
        /// Also bound to ResetCommand: it returns to a new document in the default folder and
        /// clears any chosen document and comments, leaving SavedDocumentId and ReuseFolderPath as
        /// they were.
        /// </summary>
        private void LoadDefaults()
        {
            SaveMethod = OutputDocumentMethods.NewDocument;
            FolderPath = DefaultFolderPath;
            DocumentPath = null;
            DocumentId = null;
            VersionComments = null;
        }

        private void OnCancel()
        {
            // Setting DialogResult on the modal window closes it and reports false to whoever
            // opened it.
            _window.DialogResult = false;
        }

        #region BrowseFolder

        private bool CanBrowseFolder()
        {
            // Folder browsing only applies when creating a new document; for a new version the
            // target comes from the chosen document.
            return SaveMethod == OutputDocumentMethods.NewDocument;
        }

        private void OnBrowseFolder()
        {
            try
            {
                // The same picker form serves both browse commands; these flags restrict it to
                // folders here.
                var options = new ChooseFolderDialogOptions();
                options.CanSelectDocument = false;
                options.CanSelectFolder = true;

                using (var dialog = new ChooseFolder_Form(_context, _client, options))
                {
                    // EnsureHandle gives the Win32 handle of the WPF window, creating it if
                    // needed, so the WinForms picker can be shown over it and placed by
                    // BrowseFormPosition.
                    var helper = new System.Windows.Interop.WindowInteropHelper(_window);
                    var result = _context.GetService<IWindowManager>().ShowDialog(dialog, BrowseFormPosition, helper.EnsureHandle());
                    // Cancelling the picker leaves FolderPath untouched.
                    if (result == Forms::DialogResult.OK)
                    {
                        FolderPath = dialog.SelectedPath;
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are logged with the full exception and shown to the user, so a picker
                // error does not escape the command.
                _context.Logger.LogWarning(ex, ex.ToString());
                OnLogUserError("OnBrowseFolder Ex: " + ex.Message);
            }
        }

        #endregion

        #region BrowseDocument

        private bool CanBrowseDocument()
        {
            return SaveMethod == OutputDocumentMethods.NewVersion;
        }

        private void OnBrowseDocument()
        {
            try
            {
                var options = new ChooseFolderDialogOptions();
                options.CanSelectDocument = true;
                options.CanSelectFolder = false;

                using (var dialog = new ChooseFolder_Form(_context, _client, options))
                {
                    var helper = new System.Windows.Interop.WindowInteropHelper(_window);
                    var result = _context.GetService<IWindowManager>().ShowDialog(dialog, BrowseFormPosition, helper.EnsureHandle());
                    if (result == Forms::DialogResult.OK)
                    {
                        // The selected path is resolved through the service, so DocumentPath and
                        // DocumentId come from the server's record rather than the picker.
                        var success = TrySetDocumentByPath(dialog.SelectedPath);
                        if (!success)
                        {
                            // On failure both values are cleared so no earlier selection lingers,
                            // and SaveCommand is re-queried through the DocumentPath setter.
                            DocumentPath = null;
                            DocumentId = null;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _context.Logger.LogWarning(ex, ex.ToString());
                OnLogUserError("OnBrowseDocument Ex: " + ex.Message);
            }
        }

        /// <summary>
        /// Blocks the calling thread on the service call. On success it stores the path and id as
        /// returned by the server; on a failed response or an exception it shows the error and
        /// returns false without touching either property.
        /// </summary>
        public bool TrySetDocumentByPath(string document_path)
        {
            try
            {
                _context.Logger.LogInformation("Setting document: Path=" + document_path);

                var response = this._client.GetDocumentAsync(document_path).GetAwaiter().GetResult();
                if (response.Success)
                {
                    var document = response.Value;
                    DocumentPath = document.Path;
                    DocumentId = document.Id;
                    return true;
                }
                else
                {
                    OnLogUserError("Set document failed - " + response.ErrorMessage);
                    return false;
                }
            }
            catch (Exception ex)
            {
                _context.Logger.LogWarning(ex, ex.ToString());
                OnLogUserError("TrySetDocumentByPath Ex: " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Same flow as TrySetDocumentByPath, keyed by id instead of path; an id the server rejects
        /// shows its error message and leaves DocumentPath and DocumentId as they were.
        /// </summary>
        public bool TrySetDocumentById(int document_id)
        {
            try
            {
                _context.Logger.LogInformation(string.Format("Setting document: Id={0}", document_id));

                var response = this._client.GetDocumentByIdAsync(document_id).GetAwaiter().GetResult();
                if (response.Success)
                {
                    var document = response.Value;
                    DocumentPath = document.Path;
                    DocumentId = document.Id;
                    return true;
                }
                else
                {
                    OnLogUserError("Set document failed - " + response.ErrorMessage);
                    return false;
                }
            }
            catch (Exception ex)
            {
                _context.Logger.LogWarning(ex, ex.ToString());
                OnLogUserError("TrySetDocumentById Ex: " + ex.Message);
                return false;
            }
        }
        #endregion

        #region Save

        /// <summary>
        /// For example, with NewVersion, DocumentPath set and VersionComments null, saving stays
        /// disabled until comments are typed; with NewDocument only a non-empty folder is needed.
        /// </summary>
        private bool CanSave()
        {
            switch (SaveMethod)
            {
                case OutputDocumentMethods.NewDocument:
                    return !string.IsNullOrEmpty(FolderPath);
                case OutputDocumentMethods.NewVersion:
                    return !string.IsNullOrEmpty(DocumentPath) && !string.IsNullOrEmpty(VersionComments);
                default:
                    return false;
            }
        }

        private void OnSave()
        {
            try
            {
                // Values other than the two handled ones do nothing here, and CanSave already
                // returns false for them.
                switch (SaveMethod)
                {
                    case OutputDocumentMethods.NewDocument:
                        SaveNewDocument();
                        break;
                    case OutputDocumentMethods.NewVersion:
                        SaveNewVersion();
                        break;
                }
            }
            catch (Exception ex)
            {
                _context.Logger.LogWarning(ex, ex.ToString());
                OnLogUserError("OnSave Ex: " + ex.Message);
            }
        }

        private void SaveNewDocument()
        {
            // The window is hidden by opacity rather than closed, since its DialogResult is set
            // after the nested dialog returns; the finally block restores it even if the dialog
            // throws.
            var originalOpacity = _window.Opacity;
            _window.Opacity = 0;

            try
            {
                this._context.Logger.LogInformation("Showing New Document view: FolderPath=" + FolderPath);

                var view = new NewDocumentView();
                // The nested view model receives the local file and the chosen folder and does the
                // creation itself; this window only relays its outcome.
                var viewModel = new NewDocumentViewModel(_context, _client, LocalFilePath, FolderPath, view);
                viewModel.WorkflowFormPosition = WorkflowFormPosition;
                view.DataContext = viewModel;

                var helper = new System.Windows.Interop.WindowInteropHelper(_window);
                var result = _context.GetService<IWindowManager>().ShowDialog(view, NewDocumentWindowPosition, helper.EnsureHandle());
                // The nested dialog's result is passed on as this window's result; setting
                // DialogResult is what closes this modal window.
                _window.DialogResult = result;
                this.SavedDocumentId = viewModel.SavedDocumentId;
            }
            catch (Exception ex)
            {
                _context.Logger.LogWarning(ex, ex.ToString());
                OnLogUserError("SaveNewDocument Ex: " + ex.Message);
            }
            finally
            {
                _window.Opacity = originalOpacity;
            }
        }

        private void SaveNewVersion()
        {
            try
            {
                _context.Logger.LogWarning(string.Format("Uploading new version: DocumentId={0} VersionComments={1}", DocumentId, VersionComments));

                // The local file is opened read-only and disposed once the upload call returns;
                // the stream is sent with the target path and the comments.
                using (var ifs = new FileStream(LocalFilePath, FileMode.Open, FileAccess.Read))
                {
                    var response = _client.UploadFileAsync(ifs, DocumentPath, VersionComments, true).GetAwaiter().GetResult();
                    if (response.Success)
                    {
                        // The previously chosen id becomes the saved id, and only a successful
                        // response closes the window with true; a failed response keeps it open so
                        // the user can try again.
                        this.SavedDocumentId = DocumentId;
                        _window.DialogResult = true;
                    }
                    else
                    {
                        OnLogUserError("Save version failed. " + response.ErrorMessage);
                    }
                }
            }
            catch (Exception ex)
            {
                _context.Logger.LogWarning(ex, ex.ToString());
                OnLogUserError("SaveNewVersion Ex: " + ex.Message);
            }
        }
        #endregion


        /// <summary>
        /// Shows the message in a modal error box with an empty caption and blocks until it is
        /// dismissed.
        /// </summary>
        void OnLogUserError(string error_message)
        {
            System.Windows.MessageBox.Show(error_message, "", MessageBoxButton.OK, MessageBoxImage.Error);
        }
        #endregion
    }
}
