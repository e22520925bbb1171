/*
 * Implements the host's connection interface for a folder-based archive, and Initialise must run
 * before Connect because it creates the logger, settings, archive pool and upload handler. Connect
 * reads the single archive path parameter. It either re-uses a pooled archive for that path or
 * opens and pools a new one. The result becomes the current archive that Upload and
 * RecentDocumentProperty act on. Disconnect clears the current archive and, on a full disconnect,
 * also closes it and drops it from the pool; otherwise it stays open for a later Connect to the
 * same path.
 */
using System;
using PriraTor.Interfaces;
using PriraTor.PluginUtils.Common;
using ArchiverPlugin.Archiver;

namespace ArchiverPlugin.Plugin
{
	public class Connection : IConnection
	{
		const string ARCHIVE_PATH = "ArchivePath";

        UserConfigurableParameter[] _params;
        Upload _uploadHandler;
        PluginLogger _pluginLogger;
        PluginSettings _pluginSettings;
        ArchivePool _archivePool;
        PriraTorArchive _currentArchive;

        /// <summary>
        /// Read by Upload for field lookups and document adds; null until a Connect succeeds and
        /// again after Disconnect.
        /// </summary>
        internal PriraTorArchive CurrentArchive { get { return _currentArchive; } }

        public Connection()
		{
			PluginHelper = new Helper();

			// The only connection parameter; Connect accepts exactly this one, matched by its ID.
			ArrayUtil.Append(ref _params, PluginHelper.CreateParameter(ARCHIVE_PATH, "Archive path", ParameterType.FILE, "", "The folder path where the archive should be created", false));

            _currentArchive = null;
        }

        #region IConnection implementation

        public bool Connect(ref UserConfigurableParameter[] connection_parameters)
        {
            bool success = false;

            try
            {
                // Any other parameter set, such as an extra parameter or a different ID, leaves
                // success false without touching the pool.
                if (connection_parameters.Length == 1 && connection_parameters[0].ID == ARCHIVE_PATH)
                {
                    string archive_path = connection_parameters[0].Value;
                    // A pooled archive that failed to initialise is dropped, so it is opened again
                    // below instead of being re-used.
                    if (_archivePool.Contains(archive_path) && !_archivePool[archive_path].Initialised)
                    {
                        _archivePool.Remove(archive_path);
                    }

                    if (_archivePool.Contains(archive_path))
                    {
                        Logger.LogInfoNormal($"Re-using existing connection to {archive_path}");
                        _currentArchive = _archivePool[archive_path];
                        success = true;
                    }
                    else if (_archivePool.Add(archive_path, new PriraTorArchive(archive_path, _pluginLogger)))
                    {
                        // An archive that fails to initialise stays in the pool while success
                        // remains false; the next Connect to that path removes and reopens it.
                        if (_archivePool[archive_path].Initialised)
                        {
                            Logger.LogInfoNormal($"Connected to {archive_path}");
                            _currentArchive = _archivePool[archive_path];
                            success = true;
                        }
                    }
                    else
                    {
                        Logger.LogInfoNormal($"Failed to connect to {archive_path}");
                        _currentArchive = null;
                    }
                }
                // Runs after every outcome of the parameter checks, listing the pool's normalised
                // keys.
                LogAllConnections();
            }
            catch (Exception e)
            {
                Logger.LogException(e);
                Logger.LogUserErrorMessage($"Error connecting to archive: {e.Message}");
            }

            return success;
        }

        public UserConfigurableParameter[] ConnectionParameters
        {
            get { return _params; }
        }

        public void Disconnect(bool full_disconnect)
        {
            Logger.LogInfoNormal($"Disconnecting current archive{(full_disconnect ? " (and removing it from the pool)" : "")}");
            // Remove closes the archive before dropping it; without a full disconnect the archive
            // stays open in the pool for re-use.
            if (full_disconnect && _currentArchive != null)
            {
                _archivePool.Remove(_currentArchive.ArchivePath);
            }
            _currentArchive = null;
        }

        public int EditCustomParameter(string parameter_id, ref UserConfigurableParameter[] connection_parameters, ref string value_out)
        {
            return 0;
        }

        public bool Initialise(ref ISystemSettings system_settings, ref ILogging plugin_log)
        {
            // The logger is made first because the settings, the pool and the log calls all use
            // it. The upload handler receives this connection so it can reach CurrentArchive and
            // Logger later.
            _pluginLogger = new PluginLogger(plugin_log);
            _pluginSettings = new PluginSettings(system_settings, _pluginLogger);
            Logger.LogInfoNormal("Initialising");
            _archivePool = new ArchivePool(_pluginLogger);
            _uploadHandler = new Upload(this);
            return true;
        }

        public int RecentDocumentProperty(int property_id, ref string value_out)
        {
            // Ids 1, 3 and 4 read the current archive, so they need a successful Connect first;
            // ids outside 0 to 4 return 0 and leave value_out unchanged.
            switch (property_id)
            {
                case 0: // document folder
                    value_out = "";
                    return 1;
                case 1: // document filename
                    // Filename, URL and UUID all report the index of the last upload as text.
                    value_out = _currentArchive.LastUploadIndex.ToString();
                    return 1;
                case 2: // document description
                    value_out = "document index";
                    return 1;
                case 3: // document URL
                    value_out = _currentArchive.LastUploadIndex.ToString();
                    return 1;
                case 4: //document UUID
                    value_out = _currentArchive.LastUploadIndex.ToString();
                    return 1;
            }
            return 0;
        }

        public IUpload UploadHandler
        {
            get
            {
                return (IUpload)_uploadHandler;
            }
        }

        public IImport ImportHandler
        {
            get
            {
                return null;
            }
        }

        public IKFI KFIHandler
        {
            get { return null; }
        }

        public IOutput OutputHandler
        {
            get
            {
                return null;
            }
        }
        #endregion

        internal Helper PluginHelper { get; private set; }
        internal PluginLogger Logger { get { return _pluginLogger; } }

        /// <summary>
        /// Writes one indented line per pooled key, or a placeholder line when the pool is empty.
        /// </summary>
        void LogAllConnections()
        {
            Logger.LogInfoNormal("Listing all archive connections:");
            if (_archivePool.AllArchivePaths().Count > 0)
            {
                foreach (var path in _archivePool.AllArchivePaths())
                {
                    Logger.LogInfoNormal($"    {path}");
                }
            }
            else
            {
                Logger.LogInfoNormal("    (no connections)");
            }

        }
	}
}
