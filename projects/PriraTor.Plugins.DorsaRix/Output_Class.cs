/*
 * Implements the plugin's output step: the constructor builds the single "default path" parameter,
 * which OutputParameters exposes. EditCustomParameter lets the user pick that folder in a chooser
 * dialog. OutputDocument opens a modal output view pre-filled with that folder and chooses between
 * saving a new document or a new version of a previously referenced one. Both methods return 2
 * when the connector is not initialised, 1 when the user confirms and 0 otherwise. The reuse flag
 * and last folder are kept on the instance, so each successful output call seeds the next one.
 */
using PriraTor.Interfaces;
using PriraTor.Plugins.DorsaRix.Forms;
using PriraTor.Plugins.DorsaRix.Views;
using System.Windows;
using System.Windows.Interop;
using static PriraTor.PluginUtils.Common.PluginHelper;

namespace PriraTor.Plugins.DorsaRix
{
    internal class Output_Class : IOutput
    {
        private const string PARAM_ID_DEFAULT_PATH = "default path";

        private readonly Connection_Class _connection;
        private readonly UserConfigurableParameter[] _outputParams;

        /// <summary>
        /// Updated only after a confirmed output dialog, so a cancelled dialog leaves the previous
        /// choice in place.
        /// </summary>
        private bool _reuseFolderPath;
        private string _lastFolderPath;

        #region Public Methods

        public Output_Class(Connection_Class connection)
        {
            this._connection = connection;

            // Starts empty and is passed by reference to AddParameter, which may replace the
            // array.
            _outputParams = new UserConfigurableParameter[0];

            UserConfigurableParameter param;

            param = _connection.PluginHelper.CreateParameter(PARAM_ID_DEFAULT_PATH, "Default Path", ParameterType.Folder,
                "", "Select a folder to be shown as the default Output Path when the Output Form is displayed.", false);

            _connection.PluginHelper.AddParameter(ref _outputParams, ref param);

        }

        public int EditCustomParameter(string parameter_id, ref UserConfigurableParameter[] output_parameters, ref string value_out)
        {
            // Returns before any dialog is shown, leaving value_out untouched.
            if (!_connection.IsConnectorInitialised)
            {
                return 2;
            }

            // Any other parameter id falls through to return 0 without changing value_out.
            if (parameter_id == PARAM_ID_DEFAULT_PATH)
            {
                ChooseFolderDialogOptions options = new ChooseFolderDialogOptions()
                {
                    CanSelectDocument = false,
                    CanSelectFolder = true,
                    FilterFileTypes = null,
                    RootFolderPath = "",
                    ForAssociations = false
                };

                using (ChooseFolder_Form frm = new ChooseFolder_Form(_connection.IXConnector, options, _connection))
                {
                    // Cancelling or closing the dialog also ends at return 0.
                    if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        value_out = frm.SelectedPath;
                        return 1;
                    }
                }
            }

            return 0;
        }

        public int OutputDocument(string document_path, ref UserConfigurableParameter[] output_parameters, string previous_document_reference)
        {
            if (!_connection.IsConnectorInitialised)
            {
                return 2;
            }
                       
            OutputDocumentView window = new OutputDocumentView();
            window.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            
            // Read from the caller's output_parameters rather than from _outputParams, so the
            // caller's current value is used.
            string defaultPath = output_parameters.GetParameterValue(PARAM_ID_DEFAULT_PATH);
            OutputDocumentViewModel viewModel = new OutputDocumentViewModel(_connection, document_path, defaultPath, window);
            viewModel.SaveMethod = OutputDocumentMethods.NewDocument;
            // Applied after the constructor receives defaultPath, so a remembered folder replaces
            // the default whenever reuse was left on.
            if(_reuseFolderPath)
            {
                viewModel.ReuseFolderPath = true;
                viewModel.FolderPath = _lastFolderPath;
            }

            // decode document reference
            if (!string.IsNullOrWhiteSpace(previous_document_reference))
            {
                _connection.PluginLogger.LogInfoNormal($"Parsing previous document reference: {previous_document_reference}");
                // A non-numeric reference, or an id the view model cannot set, keeps NewDocument;
                // for example, "42" that resolves to a document switches to NewVersion.
                if (int.TryParse(previous_document_reference, out int doc_id) && viewModel.TrySetDocumentById(doc_id))
                {
                    viewModel.SaveMethod = OutputDocumentMethods.NewVersion;
                }
            }
            
            _connection.PluginLogger.LogInfoNormal("Showing Output Document view");
            // The dialog result is a nullable bool, so both false and null count as not confirmed
            // and return 0.
            if (window.ShowDialog(viewModel) == true)
            {
                _reuseFolderPath = viewModel.ReuseFolderPath;
                _lastFolderPath = viewModel.FolderPath;
                return 1;
            }

            return 0;
        }

        #endregion

        #region Properties

        public UserConfigurableParameter[] OutputParameters
        {
            get
            {
                return _outputParams;
            }
        }

        #endregion
    }
}
