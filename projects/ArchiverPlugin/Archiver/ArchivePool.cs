/*
 * Keeps a lookup of open archives keyed by a normalised form of their path, so that different
 * spellings of one folder resolve to the same entry. Callers check Contains, then use Add or the
 * indexer. Remove and CloseAll call Close on an archive before dropping it, so an archive taken
 * out of the pool is no longer open. Add and Contains turn a path that is not an absolute URI into
 * a logged warning and false, while the indexer and Remove let the UriFormatException through.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PriraTor.PluginUtils.Common;
using System.IO;

namespace ArchiverPlugin.Archiver
{
    /// <summary>
    /// For managing all connected archives. Each log file can have its own archive connection so that we can upload to different
    /// archives at the same time.
    /// No ArchivePool should ever use the same archive - for that we would need to implement non-blocking waits for file writes
    /// and FTS indexing.
    /// </summary>
    public class ArchivePool
    {
        ///////////////////////////////////////////////////////////////////////
        // Attributes
        PluginLogger _pluginLogger;
        /// <summary>
        /// Keys are the output of ArchiveKeyFromPath, never the caller's own path string.
        /// </summary>
        Dictionary<string, PriraTorArchive> _pool;

        ///////////////////////////////////////////////////////////////////////
        // Methods
        public ArchivePool(PluginLogger plugin_logger)
        {
            _pluginLogger = plugin_logger;
            _pluginLogger.LogInfoDetail("Creating archive pool");
            _pool = new Dictionary<string, PriraTorArchive>();
        }

        /// <summary>
        /// Gets the archive for the specified path, or null.
        /// </summary>
        public PriraTorArchive this[string key]
        {
            get
            {
                key = ArchiveKeyFromPath(key);
                if (_pool.ContainsKey(key)) return _pool[key];
                return null;
            }
        }

        public bool Add(string archive_path, PriraTorArchive archive)
        {
            bool success = false;
            try
            {
                _pluginLogger.LogInfoNormal($"Adding to archive pool: {archive_path}");
                var key = ArchiveKeyFromPath(archive_path);

                // An existing entry is kept: adding a second archive under the same key returns
                // false and does not replace the pooled one.
                if (_pool.ContainsKey(key) == false)
                {
                    _pool[ArchiveKeyFromPath(archive_path)] = archive;
                    success = true;
                }
            }
            catch (UriFormatException ufe)
            {
                _pluginLogger.LogWarnSevere($"Invalid archive path: {archive_path}");
                _pluginLogger.LogException(ufe);
            }
            return success;
        }

        public bool Contains(string archive_path)
        {
            try
            {
                _pluginLogger.LogInfoDetail($"Checking if archive pool contains: {archive_path}");
                return _pool.ContainsKey(ArchiveKeyFromPath(archive_path));
            }
            catch (UriFormatException ufe)
            {
                _pluginLogger.LogWarnSevere($"Invalid archive path: {archive_path}");
                _pluginLogger.LogException(ufe);
                return false;
            }
        }

        public void Remove(string archive_path)
        {
            _pluginLogger.LogInfoNormal($"Removing from archive pool: {archive_path}");
            var key = ArchiveKeyFromPath(archive_path);

            if (_pool.ContainsKey(key))
            {
                _pool[key].Close();
                _pool.Remove(key);
            }
        }

        /// <summary>
        /// Returns the normalised keys, so callers see upper-cased full paths rather than the
        /// strings that were added.
        /// </summary>
        public List<string> AllArchivePaths()
        {
            return _pool.Keys.ToList();
        }

        public void CloseAll()
        {
            _pluginLogger.LogInfoDetail("Archive pool: closing all connections");

            // The keys are copied first because removing from a Dictionary while enumerating its
            // Keys throws InvalidOperationException.
            foreach (string k in _pool.Keys.ToList())
            {
                _pool[k].Close();
                _pool.Remove(k);
            }
        }
        #region Static
        public static string ArchiveKeyFromPath(string path)
        {
            // The path is read as a URI, so a relative path throws UriFormatException; the local
            // path is then made absolute, stripped of trailing separators and upper-cased. On
            // Windows, "c:/temp/arc/" and "C:\Temp\Arc" both become "C:\TEMP\ARC".
            return (Path.GetFullPath(new Uri(path).LocalPath).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar).ToUpperInvariant());
        }
        #endregion
    }
}
