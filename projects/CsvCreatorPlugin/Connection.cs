/*
 * Plugin connection whose only real work is in Initialise, which wraps the host's logging and
 * settings and builds the Upload handler, passing it this connection. The other IConnection
 * members do nothing or return true, null or the no-change status.
 */
using PriraTor.Interfaces;
using PriraTor.PluginUtils.Common;

namespace CsvCreatorPlugin
{
	public class Connection: IConnection
	{
        private PluginLogger _pluginLogger;
        private PluginSettings _pluginSettings;
        private Upload _uploadHandler;

        #region Implementation of IConnection

        public bool Connect(ref UserConfigurableParameter[] connection_parameters)
		{
			return true;
		}

		public UserConfigurableParameter[] ConnectionParameters => null;

		public void Disconnect(bool full_disconnect)
		{
		}

		public int EditCustomParameter(string parameter_id,
			ref UserConfigurableParameter[] connection_parameters, ref string value_out)
		{
			// Returns the no-change status, cast to int, whatever parameter id is given.
			return (int) PluginOperationStatusValue.STAT_PLUGIN_NO_CHANGE;
		}

		public IImport ImportHandler => null;

        public bool Initialise(ref ISystemSettings system_settings, ref ILogging plugin_log)
        {
            // The logger is created first because the settings wrapper takes it.
            _pluginLogger = new PluginLogger(plugin_log);
            _pluginSettings = new PluginSettings(system_settings, _pluginLogger);
            // Until Initialise runs, UploadHandler, Logger and Settings all return null.
            _uploadHandler = new Upload(this);
            return true;
        }

		public IKFI KFIHandler => null;

		public IOutput OutputHandler => null;

		public int RecentDocumentProperty(int property_id, ref string value_out)
		{
			return (int) PluginOperationStatusValue.STAT_PLUGIN_NO_CHANGE;
		}

        public IUpload UploadHandler => _uploadHandler;

		#endregion

        #region Properties

        public PluginLogger Logger => _pluginLogger;

        public PluginSettings Settings => _pluginSettings;

        #endregion
    }
}
