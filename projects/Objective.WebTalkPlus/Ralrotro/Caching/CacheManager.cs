/*
 * Builds per-key object caches backed by files in the machine-wide common application data folder.
 * A stored cache is reused only while it was saved for the same server URL and user and has not
 * yet expired. The constructor reduces the connection info to that server-URL/user pair and fixes
 * the cache directory once. GetOrCreate turns the key into a file path and tries to load that
 * file, deleting it if it is mismatched or stale. If loading is skipped or fails, it falls back to
 * an empty model with a two-hour lifetime. Exceptions raised during the exists, load or delete
 * steps are logged rather than passed to the caller.
 */
using System;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Ralrotro.Caching
{
    /* Manage cache files.
    */
    internal class CacheManager
    {
        private readonly ILogger _logger;
        private readonly ConnectionInfoModel _connectionInfo;
        private readonly string _cacheDirectory;

        public CacheManager(ILogger logger, Client.ConnectionInfo connection_info)
        {
            _logger = logger;
            // Only the server URL and user id are kept, so a change to either one makes every
            // stored cache file count as belonging to another connection.
            _connectionInfo = MapConnectionInfo(connection_info);
            var common_app_data_directory = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            // CommonApplicationData is shared by all users of the machine, so caches for different
            // users sit side by side and are told apart only by the stored ConnectionInfo check
            // below.
            _cacheDirectory = System.IO.Path.Combine(common_app_data_directory, "Northwind Software", "PriraTor", "Cache", "RALROTRO");
        }

        public ObjectCache<T> GetOrCreate<T>(string key)
        {
            // The key becomes the file name, e.g. key "doctypes" maps to "<cache
            // directory>/doctypes.tmp".
            var file_path = System.IO.Path.Combine(_cacheDirectory, key + ".tmp");
            var cache_file = new ObjectCacheFile<T>(_logger, file_path);
            // Attempt load from file
            try
            {
                if (cache_file.Exists())
                {
                    var storage_model = cache_file.Load();
                    // Make sure connection hasn't changed
                    if (!storage_model.ConnectionInfo.Equals(_connectionInfo))
                    {
                        _logger.LogDebug("Cache file '{FilePath}' connection has changed. ConnectionInfo={ConnectionInfo}", file_path, storage_model.ConnectionInfo);
                        // After deletion control falls through to the empty-cache path, which
                        // reuses the same cache_file object for the new cache.
                        cache_file.Delete();
                    }
                    else
                    {
                        // Make sure cache hasn't already expired
                        if (storage_model.ExpirationTime < DateTimeOffset.Now)
                        {
                            // DateTimeOffset comparison is by absolute instant, so a file written
                            // under a different UTC offset still expires at the right moment.
                            _logger.LogDebug("Cache file '{FilePath}' expired at {ExpirationTime}", file_path, storage_model.ExpirationTime);
                            cache_file.Delete();
                        }
                        else
                        {
                            // The loaded model keeps its stored ExpirationTime, so reuse does not
                            // extend the cache's lifetime.
                            return new ObjectCache<T>(_logger, cache_file, storage_model);
                        }
                    }
                }
                else
                {
                    _logger.LogDebug("Cache file '{FilePath}' does not exist", file_path);
                }
            }
            catch (Exception ex)
            {
                // A failed load is treated like a missing file: the error is logged and an empty
                // cache is created below.
                _logger.LogError(ex, "Load cache file failed");
            }
            // Unable to load. Create new.
            var empty_storage_model = new ObjectCacheStorageModel<T>
            {
                ConnectionInfo = _connectionInfo,
                ExpirationTime = DateTimeOffset.Now.AddHours(2),
                Objects = new System.Collections.Generic.Dictionary<string, T>(),
                ResultSets = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.IReadOnlyList<T>>()
            };
            // The fresh model expires two hours after creation, e.g. created at 09:00 it is
            // treated as expired by a later GetOrCreate after 11:00.
            return new ObjectCache<T>(_logger, cache_file, empty_storage_model);
        }

        private static ConnectionInfoModel MapConnectionInfo(Client.ConnectionInfo connection_info)
        {
            return new ConnectionInfoModel(
                connection_info.ServerUrl,
                connection_info.UserId
            );
        }
    }
}
