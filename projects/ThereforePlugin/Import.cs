/*
 * Import handler that lets the user pick a Therefore document and downloads it into the given
 * folder, recording its id on the owning Connection.
 */
using System;
using PriraTor.Interfaces;
using PriraTor.PluginUtils.Common;
using ThereforePlugin.Therefore;

namespace ThereforePlugin
{
    class Import : IImport
    {
        /// <summary>
        /// Return codes: 2 asks the host to connect first and -1 reports an exception; 1 means
        /// downloaded and 0 means SelectDocument returned false.
        /// </summary>
        private const int OK_DEMAND_CONNECT = 2;
        private const int OK_ERROR = -1;

        private readonly Connection _connection;
        private readonly UserConfigurableParameter[] _importParams;

        public Import(Connection connection)
        {
            _connection = connection;
        }

        public int EditCustomParameter(string parameter_id, ref UserConfigurableParameter[] import_parameters, ref string value_out)
        {
            return 0;
        }

        public int ImportDocument(string import_folder, ref UserConfigurableParameter[] import_parameters, ref string returned_document_path)
        {
            int result = 0;

            // Reset first so that a failed or declined import never reports the previous
            // document's id.
            _connection.LastDocumentId = 0;

            try
            {
                if (!_connection.IsConnected)
                {
                    Connection.Logger.LogInfoNormal("Requesting connection");
                    result = OK_DEMAND_CONNECT;
                }
                else
                {
                    int document_id = 0;
                    int version = -1;
                    // The chosen document and version come back through the out parameters, and a
                    // download happens only when this returns true.
                    if (Connection.Server.SelectDocument(out document_id, out version))
                    {
                        returned_document_path = Connection.Server.DownloadDocument(document_id, version, import_folder);

                        _connection.LastDocumentId = document_id;

                        result = 1;
                    }
                }
            }
            catch (Exception ex)
            {
                Connection.Logger.LogException(ex);
                Connection.Logger.LogUserErrorMessage("Import document failed - {0}", ex.Message);
                result = OK_ERROR;
            }
            return result;
        }

        public UserConfigurableParameter[] ImportParameters => _importParams;
    }
}
