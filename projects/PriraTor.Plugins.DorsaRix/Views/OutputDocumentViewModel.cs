/*
 * View model for a dialog that sends a local file to the remote store, either as a new document in
 * a chosen folder or as a new version of an existing document. Setters of the bound properties
 * raise CanExecuteChanged on each command whose predicate reads them. This way the browse buttons
 * follow SaveMethod, and Save is enabled only once the chosen method has its inputs. Browsing
 * opens a Windows Forms chooser owned by the WPF window. Saving either opens a nested new-document
 * dialog or uploads directly, and the outcome is reported through the window's DialogResult.
 * Failures are logged and shown in a message box rather than thrown.
 */
using System;
using System.ComponentModel;
using System.Windows;
using PriraTor.PluginUtils.Wpf;
using PriraTor.PluginUtils.Common;

namespace PriraTor.Plugins.DorsaRix.Views
{
    public class OutputDocumentViewModel : BindableBase
    {
        #region Members

        private readonly Connection_Class _connection;
        /// <summary>
        /// Client taken from the connection's IXConnector; every remote lookup and upload goes
        /// through it, and its LastErrorMessage is read after a failed call.
        /// </summary>
        private readonly global::DorsaRix.Interfaces.IXConnection _client;
        private readonly PluginLogger _logger;
        /// <summary>
        /// Owner of the dialog: DialogResult is set on it, and its handle is used to parent the
        /// chooser dialogs.
        /// </summary>
        private readonly Window _window;

        #endregion

        #region Bound Property Backing Fields

        private OutputDocumentMethods _saveMethod;
        private string _folderPath;
        private bool _reuseFolderPath;
        private string _documentPath;
        /// <summary>
        /// Set together with DocumentPath from the document info the client returns; SaveNewVersion
        /// copies it to the connection's LastDocumentId after a successful upload.
        /// </summary>
        private int? _documentId;
        private string _versionComments;

        #endregion

        #region Bound Properties

        public OutputDocumentMethods SaveMethod
        {
            get { return _saveMethod; }
            set
            {
                SetProperty(ref _saveMethod, value);
                // Each setter raises CanExecuteChanged only for the commands whose predicate reads
                // that property; a property newly read by a predicate needs the same call, or its
                // button stays stale.
                BrowseFolderCommand.RaiseCanExecuteChanged();
                BrowseDocumentCommand.RaiseCanExecuteChanged();
                SaveCommand.RaiseCanExecuteChanged();
            }
        }

        public string FolderPath
        {
            get { return _folderPath; }
            set
            {
                SetProperty(ref _folderPath, value);
                SaveCommand.RaiseCanExecuteChanged();
            }
        }

        public bool ReuseFolderPath
        {
            get { return _reuseFolderPath; }
            set { SetProperty(ref _reuseFolderPath, value); }
        }

        public string DocumentPath
        {
            get { return _documentPath; }
            set
            {
                SetProperty(ref _documentPath, value);
                SaveCommand.RaiseCanExecuteChanged();
            }
        }

        public int? DocumentId
        {
            get { return _documentId; }
            set { SetProperty(ref _documentId, value); }
        }

        public string VersionComments
        {
            get { return _versionComments; }
            set
            {
                SetProperty(ref _versionComments, value);
                SaveCommand.RaiseCanExecuteChanged();
            }
        }

        #endregion

        #region Unbound Properties

        /// <summary>
        /// Local file that is either uploaded as a version or handed to the new-document dialog.
        /// </summary>
        public string LocalFilePath { get; }

        /// <summary>
        /// Folder written back into FolderPath by LoadDefaults, both at construction and by
        /// ResetCommand.
        /// </summary>
        public string DefaultFolderPath { get; }

        #endregion

        #region Commands

        public RelayCommand BrowseFolderCommand { get; }
        public RelayCommand BrowseDocumentCommand { get; }

        public RelayCommand ResetCommand { get; }
        public RelayCommand SaveCommand { get; }
        public RelayCommand CancelCommand { get; }

        #endregion

        #region Constructor

        public OutputDocumentViewModel(Connection_Class connection, string local_file_path, string default_folder_path, Window window)
        {
            // In the designer the connection and window are skipped, so a null window is allowed
            // there; at runtime a null window throws ArgumentNullException.
            if (!DesignerProperties.GetIsInDesignMode(new DependencyObject()))
            {
                _connection = connection;
                _client = connection.IXConnector;
                _logger = connection.PluginLogger;
                _window = window ?? throw new ArgumentNullException(nameof(window));
            }
            LocalFilePath = local_file_path;
            DefaultFolderPath = default_folder_path;

            // The commands must exist before LoadDefaults runs, because the setters it calls raise
            // CanExecuteChanged on them and would otherwise dereference null.
            BrowseFolderCommand = new RelayCommand(OnBrowseFolder, CanBrowseFolder);
            BrowseDocumentCommand = new RelayCommand(OnBrowseDocument, CanBrowseDocument);

            ResetCommand = new RelayCommand(LoadDefaults);
            CancelCommand = new RelayCommand(OnCancel);
            SaveCommand = new RelayCommand(OnSave, CanSave);

            LoadDefaults();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Resets to the new-document method with the default folder and clears the chosen document
        /// and the comments.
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
            // Setting DialogResult on a window shown with ShowDialog closes it, and false tells
            // the caller nothing was saved.
            _window.DialogResult = false;
        }

        private bool CanBrowseFolder()
        {
            return SaveMethod == OutputDocumentMethods.NewDocument;
        }

        private void OnBrowseFolder()
        {
            try
            {
                var options = new Forms.ChooseFolderDialogOptions
                {
                    CanSelectDocument = false,
                    CanSelectFolder = true,
                };

                using (var dialog = new Forms.ChooseFolder_Form(_client, options, _connection))
                {
                    var interopHelper = new System.Windows.Interop.WindowInteropHelper(_window);
                    // The WPF window's handle is created if needed and looked up as a Windows
                    // Forms NativeWindow, and the result is passed to the chooser as its owner.
                    var parentWindow = System.Windows.Forms.NativeWindow.FromHandle(interopHelper.EnsureHandle());
                    if (dialog.ShowDialog(parentWindow) == System.Windows.Forms.DialogResult.OK)
                    {
                        // Only an OK result updates the folder; cancelling keeps the previous
                        // value.
                        FolderPath = dialog.SelectedPath;
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.LogException(ex);
                OnLogUserError("OnBrowseDocument Ex: " + ex.Message);
            }
        }

        private bool CanBrowseDocument()
        {
            return SaveMethod == OutputDocumentMethods.NewVersion;
        }

        private void OnBrowseDocument()
        {
            try
            {
                var options = new Forms.ChooseFolderDialogOptions
                {
                    CanSelectDocument = true,
                    CanSelectFolder = false,
                };

                using (var dialog = new Forms.ChooseFolder_Form(_client, options, _connection))
                {
                    var interopHelper = new System.Windows.Interop.WindowInteropHelper(_window);
                    var parentWindow = System.Windows.Forms.NativeWindow.FromHandle(interopHelper.EnsureHandle());
                    if (dialog.ShowDialog(parentWindow) == System.Windows.Forms.DialogResult.OK)
                    {
                        // A failed lookup clears both path and id, so no stale document is kept
                        // and CanSave turns false.
                        if (!TrySetDocumentByPath(dialog.SelectedPath))
                        {
                            DocumentPath = null;
                            DocumentId = null;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.LogException(ex);
                OnLogUserError("OnBrowseDocument Ex: " + ex.Message);
            }
        }

        /// <summary>
        /// On success, DocumentPath and DocumentId are taken from the info the client returns
        /// rather than from the argument. On failure, the current values are left unchanged, the
        /// client's last error is logged and shown, and false is returned.
        /// </summary>
        public bool TrySetDocumentByPath(string document_path)
        {
            try
            {
                _connection.PluginLogger.LogInfoNormal($"Setting document: Path={document_path}");
                if (_client.GetDocument(document_path, out var documentInfo))
                {
                    DocumentPath = documentInfo.Path;
                    DocumentId = documentInfo.Id;
                    return true;
                }
                _logger.LogWarnNormal("Set Document Failed - " + _client.LastErrorMessage);
                OnLogUserError("Set Document Failed - " + _client.LastErrorMessage);
                return false;
            }
            catch (Exception ex)
            {
                _logger.LogException(ex);
                OnLogUserError("TrySetDocumentByPath Ex: " + ex.Message);
                return false;
            }
        }

        public bool TrySetDocumentById(int document_id)
        {
            try
            {
                _connection.PluginLogger.LogInfoNormal($"Setting document: Id={document_id}");
                if (_client.GetDocument(document_id, out var documentInfo))
                {
                    DocumentPath = documentInfo.Path;
                    DocumentId = documentInfo.Id;
                    return true;
                }
                _logger.LogWarnNormal("Set Document Failed - " + _client.LastErrorMessage);
                OnLogUserError("Set Document Failed - " + _client.LastErrorMessage);
                return false;
            }
            catch (Exception ex)
            {
                _logger.LogException(ex);
                OnLogUserError("TrySetDocumentById Ex: " + ex.Message);
                return false;
            }
        }

        private bool CanSave()
        {
            // Example: NewVersion with DocumentPath set but VersionComments empty returns false,
            // so a version needs comments, while a new document needs only a folder. Any other
            // method value is not savable.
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
                // Methods other than the two handled here do nothing, and the window stays open.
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
                _logger.LogException(ex);
                OnLogUserError("OnSave Ex: " + ex.Message);
            }
        }

        private void SaveNewDocument()
        {
            // Opacity is saved here and restored in finally, so this window becomes visible again
            // whether the nested dialog succeeds, is cancelled or throws.
            var opacity = _window.Opacity;
            _window.Opacity = 0; //hack to prevent view showing up behind other windows

            try
            {
                _logger.LogInfoNormal($"Showing New Document view: FolderPath={FolderPath}");

                var view = new NewDocumentView
                {
                    WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner,
                    Owner = _window,
                };

                var viewModel = new NewDocumentViewModel(
                    connection: _connection,
                    local_file_path: LocalFilePath,
                    remote_folder_path: FolderPath,
                    window: view);

                // The nested dialog's result is passed on as this window's DialogResult.
                _window.DialogResult = view.ShowDialog(viewModel);
            }
            catch (Exception ex)
            {
                _logger.LogException(ex);
                OnLogUserError("SaveNewDocument Ex: " + ex.Message);
            }
            finally
            {
                _window.Opacity = opacity;
            }
        }

        private void SaveNewVersion()
        {
            try
            {
                _logger.LogInfoNormal($"Uploading new version: DocumentId={DocumentId} VersionComments={VersionComments}");

                // Uploads LocalFilePath to DocumentPath with the comments; the true flag and the
                // two discarded out values belong to the client's UploadFile signature.
                if (_client.UploadFile(LocalFilePath, DocumentPath, VersionComments, true, out var __, out var ___))
                {
                    // Only a successful upload records the document id on the connection and
                    // closes the dialog with true; after a failure the window stays open for
                    // another try.
                    _connection.LastDocumentId = DocumentId.Value;
                    _window.DialogResult = true;
                }
                else
                {
                    _logger.LogWarnNormal("Save Version Failed - " + _client.LastErrorMessage);
                    OnLogUserError("Save Version Failed - " + _client.LastErrorMessage);
                }
            }
            catch (Exception ex)
            {
                _logger.LogException(ex);
                OnLogUserError("SaveNewVersion Ex: " + ex.Message);
            }
        }

        private void OnLogUserError(string error_message)
        {
            // Modal message box with an empty caption and the Hand (stop) icon.
            MessageBox.Show(error_message, "", MessageBoxButton.OK, MessageBoxImage.Hand);
        }

        #endregion
    }
}
