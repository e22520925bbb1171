/*
 * Sends a document file through OutputDocument_Form while the shared connection is open, and
 * records the resulting document ID on the connection. A previous document reference is turned
 * into an integer ID for the form. Return codes: 1 when the form returns OK, 0 when it is
 * cancelled, -1 on an exception and 2 when disconnected.
 */
using System;
using System.Windows.Forms;
using PriraTor.Interfaces;
using PriraTor.PluginUtils.Common;
using ThereforePlugin.Forms;

namespace ThereforePlugin
{
    public class Output : IOutput
    {
        private readonly Connection _connection;
        private readonly UserConfigurableParameter[] _outputParams;

        public Output(Connection connection)
        {
            _connection = connection;
        }

        public int EditCustomParameter(string parameter_id,
            ref UserConfigurableParameter[] output_parameters, ref string value_out)
        {
            // Always returns 0 and leaves value_out unchanged.
            return 0;
        }

        public int OutputDocument(string document_path, ref UserConfigurableParameter[] output_parameters, string previous_document_reference)
        {
            int frc = 0;

            try
            {
                if (_connection.IsConnected)
                {
                    int temporaryDocId = 0;
                    // An empty or missing reference leaves temporaryDocId at 0.
                    if (!string.IsNullOrEmpty(previous_document_reference))
                    {
                        temporaryDocId = StringConverter.ForceConvertToInteger(previous_document_reference, 0);
                    }

                    using (var form = new OutputDocument_Form(Connection.Settings, Connection.Logger))
                    {
                        int documentId;
                        if (form.ShowDialog(document_path, temporaryDocId, out documentId) == DialogResult.OK)
                        {
                            // Set only when the form returns OK, so a cancel keeps the previous
                            // LastDocumentId.
                            _connection.LastDocumentId = documentId;
                            frc = 1;
                        }
                    }
                }
                else
                {
                    Connection.Logger.LogInfoNormal("Requesting connection");
                    frc = 2;
                }
            }
            catch (Exception ex)
            {
                Connection.Logger.LogException(ex);
                Connection.Logger.LogUserErrorMessage("Output document failed - {0}", ex.Message);
                frc = -1;
            }

            return frc;
        }

        public UserConfigurableParameter[] OutputParameters
        {
            get { return _outputParams; }
        }
    }
}
