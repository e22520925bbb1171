/*
 * Imports one document from the DorsaRix connection into a local folder. ImportDocument checks
 * that the shared connection is initialised and shows a picker that allows only single PDF or
 * image documents. It then reads the chosen document's info and downloads it into the caller's
 * import folder. Connection_Class supplies the connector, the logger and the LastDocumentId slot
 * that a successful import updates. Results are integer codes: 1 means success with
 * returned_document_path set, 0 means cancelled, 2 means not connected and -1 means any failure or
 * caught exception.
 */
using System;
using System.Windows.Forms;
using System.IO;
using DorsaRix.Interfaces;
using DorsaRix.Interfaces.Classes;
using PriraTor.Plugins.DorsaRix.Forms;

namespace PriraTor.Plugins.DorsaRix
{
	class Import_Class : PriraTor.Interfaces.IImport
	{
		/// <summary>
		/// Set once by the constructor; ImportDocument reaches the connector, the logger and the
		/// last-document-id state through it.
		/// </summary>
		Connection_Class _connection;

		public Import_Class(Connection_Class connection)
		{
			_connection = connection;
		}

		/// <summary>
		/// Always returns 0 and leaves value_out and import_parameters untouched.
		/// </summary>
		public int EditCustomParameter(string parameter_id, ref PriraTor.Interfaces.UserConfigurableParameter[] import_parameters, ref string value_out)
		{
		    return 0;
		}

        public int ImportDocument(string import_folder, ref PriraTor.Interfaces.UserConfigurableParameter[] import_parameters, ref string returned_document_path)
        {
            try
            {
				#region Validate that we are connected

				// Returns 2 when no connector exists; no dialog is shown.
				if (!_connection.IsConnectorInitialised)
				{
					return 2; // 2 = not conncted
				}

				#endregion

				try
                {
                    var options = new ChooseFolderDialogOptions();

                    options.CanSelectDocument = true;
                    options.CanSelectFolder = false;
                    // The split gives six extensions without dots, such as "pdf" and "tiff", and
                    // only these types are offered.
                    options.FilterFileTypes = "pdf,tif,tiff,jpeg,bmp,gif".Split(',');
                    options.RootFolderPath = "";
                    options.ForAssociations = false;


                    // The using block disposes the form on each return inside it, whether success,
                    // failure or cancel.
                    using (var form = new ChooseFolder_Form(_connection.IXConnector, options, _connection))
                    {
                        if (form.ShowDialog() == DialogResult.OK)
                        {
                            // Get the selected folder (SelectedPath)
                            string liveDocLocation = form.SelectedPath;
                            // Keeps the text after the last backslash, so "X\Docs\b.pdf" gives
                            // "b.pdf"; with no backslash, LastIndexOf gives -1 and the whole path
                            // is kept.
                            string fileName = liveDocLocation.Substring(liveDocLocation.LastIndexOf('\\') + 1);

                            // The downloaded file keeps its server name inside the import folder,
                            // e.g. folder "C:\in" and path ".../a.pdf" give "C:\in\a.pdf".
                            import_folder = Path.Combine(import_folder, fileName);

                            DocumentInfo docInfo;

                            // Document info is read before the download so its id is known; either
                            // failure returns -1 and leaves the last document id unchanged.
                            if (!_connection.IXConnector.GetDocument(liveDocLocation, out docInfo))
                            {
                                _connection.PluginLogger.LogWarnNormal("Download document failed - " + _connection.IXConnector.LastErrorMessage);
                                _connection.PluginLogger.LogUserErrorMessage("Get document info failed - " + _connection.IXConnector.LastErrorMessage);
                                return -1;
                            }


                            // The id is logged before the download is tried, so it appears in the
                            // log even if the download then fails.
                            _connection.PluginLogger.LogInfoNormal(string.Format("Document Id = {0}", docInfo.Id));

                            if (!_connection.IXConnector.DownloadDocument(liveDocLocation, import_folder))
                            {
                                _connection.PluginLogger.LogWarnNormal("Download document failed - " + _connection.IXConnector.LastErrorMessage);
                                _connection.PluginLogger.LogUserErrorMessage("Download document failed - " + _connection.IXConnector.LastErrorMessage);
                                return -1;
                            }

                            // The out path is set only on this success path; on every other return
                            // it keeps the value the caller passed in.
                            returned_document_path = import_folder;
                            // The id is stored only after a successful download, and
                            // RecentDocumentProperty reports it later.
                            _connection.LastDocumentId = docInfo.Id;


                            return 1;
                        }
                    }

                    // Returns 0 when the user closes the dialog without choosing a document.
                    return 0;
                }
                catch (Exception ex)
                {
                    // Exceptions from the dialog, the connector or the download are logged, shown
                    // to the user, and then fall through to the final -1.
                    _connection.PluginLogger.LogException(ex);
                    _connection.PluginLogger.LogUserErrorMessage("ImportDocument Ex: " + ex.Message);
                }
            }
            catch (Exception ex)
            {
                // Catches exceptions thrown outside the inner try, such as from the connection
                // check, and also ends in -1.
                _connection.PluginLogger.LogException(ex);
                _connection.PluginLogger.LogUserErrorMessage("ImportDocument Ex: " + ex.Message);
            }

            // Failure

            return -1;
		}

		/// <summary>
		/// Returning null exposes no import parameters to the host.
		/// </summary>
		public PriraTor.Interfaces.UserConfigurableParameter[] ImportParameters => null;
	}
}
