/*
 * Lets the host save a document through the save dialog. OutputDocument needs a connected session,
 * shows SaveDocument_Form for document_path and, when the dialog ends with OK, stores the returned
 * node id in the connection's LastSavedDocumentID and reports success. Any other dialog result
 * reports a cancel. No output parameters are offered, so editing a parameter always reports a
 * cancel as well.
 */
using AlfrescoPlugin.Forms;
using System.Windows.Forms;
using PriraTor.Interfaces;

namespace AlfrescoPlugin.Plugin
{
    class Output : IOutput
    {
        private Connection _connection;

        internal Output(Connection connection)
        {
            _connection = connection;
        }

        public int EditCustomParameter(string parameter_id, ref UserConfigurableParameter[] output_parameters, ref string value_out)
        {
            return (int)CWSReturnCode.CWS_RC_USER_CANCEL;
        }

        public int OutputDocument(string document_path, ref UserConfigurableParameter[] output_parameters, string previous_document_reference)
        {
            if (!_connection.IsConnected)
                return (int)CWSReturnCode.CWS_RC_FAILURE_USER_LOGIN_NEEDED;

            using (var formSaveDocument = new SaveDocument_Form(_connection.Settings, _connection.Logger))
            {
                string nodeId;
                // nodeId is read only when the dialog returns OK. The form uploads through the
                // connection's AlfrescoProxy.
                var resultDlg = formSaveDocument.ShowForm(PriraTor.PluginUtils.Common.SettingStores.PluginJob, _connection.AlfrescoProxy, document_path, out nodeId);

                if (resultDlg == DialogResult.OK)
                {
                    _connection.Logger.LogInfoNormal("Completed upload document using SaveDocument_Form");
                    // Upload sets this property in the same way, so it always holds the id from
                    // the most recent successful save or upload.
                    _connection.LastSavedDocumentID = nodeId;
                    return (int)CWSReturnCode.CWS_RC_SUCCESS;
                }
            }

            return (int)CWSReturnCode.CWS_RC_USER_CANCEL;
        }

        public UserConfigurableParameter[] OutputParameters
        {
            get { return null; }
        }
    }
}
