/*
 * Lets the user pick a document in the Alfresco repository and checks it out into the host's
 * import folder. ImportDocument relies on the owning Connection for the connected flag, settings,
 * logger and connector. It opens the browse dialog in document mode, builds a local path from the
 * document name, adds an extension from the MIME type when the name has none, and returns the path
 * through the ref argument. Failures are logged and shown, then reported as Plugin_ERROR.
 */
using System;
using System.IO;
using System.Windows.Forms;
using PriraTor.Interfaces;
using PriraTor.PluginUtils.Common;
using AlfrescoPlugin.Forms;

namespace AlfrescoPlugin.Plugin
{
    class Import : IImport
    {
        private Connection _connection;

        internal Import(Connection connection)
        {
            _connection = connection;
        }

        #region IImport Members

        public int EditCustomParameter(string parameter_id, ref UserConfigurableParameter[] import_parameters, ref string value_out)
        {
            return (int)IPluginStatus.Plugin_FALSE;
        }

        /// <summary>
        /// Returns Plugin_NOT_CONNECTED before showing any dialog when Connect has not succeeded.
        /// returned_document_path is assigned only on the OK path.
        /// </summary>
        public int ImportDocument(string import_folder, ref UserConfigurableParameter[] import_parameters, ref string returned_document_path)
        {
            if (!_connection.IsConnected)
                return (int)IPluginStatus.Plugin_NOT_CONNECTED;

            try
            {
                using (var form = new BrowseFolders_Form(_connection.Settings, _connection.Logger))
                {
                    var dialogResult = form.ShowForm(SettingStores.PluginJob, _connection.AlfrescoProxy, false, true);

                    if (dialogResult == DialogResult.OK)
                    {
                        var doc = form.SelectedItem;

                        // Only the first repository is used. An empty list throws here and ends in
                        // Plugin_ERROR through the catch below.
                        var repositoryId = _connection.AlfrescoProxy.GetRepositoryIds()[0];

                        // GetFileName keeps just the last segment of the name, so the file lands
                        // directly in import_folder. For example, folder C:\In and name Report
                        // give C:\In\Report, which has no extension and so falls into the MIME
                        // step.
                        returned_document_path = Path.Combine(import_folder, Path.GetFileName(doc.Name));

                        if (!Path.HasExtension(returned_document_path))
                        {
                            _connection.Logger.LogInfoNormal("Resolving file extension using mime: {0}", doc.MimeType);

                            var docExt = MimeUtil.GetExtensionFromMimeType(doc.MimeType);
                            returned_document_path = Path.ChangeExtension(returned_document_path, docExt);
                        }

                        var objectId = doc.ObjectId;
                        _connection.AlfrescoProxy.CheckoutDocument(repositoryId, ref objectId, returned_document_path);

                        _connection.Logger.LogInfoNormal("Successfully checked out document");

                        return (int)IPluginStatus.Plugin_OK;
                    }
                    else
                    {
                        return (int)IPluginStatus.Plugin_USER_PRESSED_CANCEL;
                    }
                }
            }
            catch (Exception ex)
            {
                _connection.Logger.LogException(ex);

                _connection.Logger.LogUserErrorMessage(ex.Message);

                return (int)IPluginStatus.Plugin_ERROR;
            }
        }

        /// <summary>
        /// Returning null means this importer offers no parameters of its own.
        /// </summary>
        public UserConfigurableParameter[] ImportParameters { get { return null; } }

        #endregion
    }
}
