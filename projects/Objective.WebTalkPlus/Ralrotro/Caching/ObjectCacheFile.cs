/*
 * Reads and writes one cache storage model as JSON at a fixed path. Load on a missing file throws,
 * so Exists is the check to make first.
 */
using System.IO;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Ralrotro.Caching
{
    /// <summary>A cache storage model kept as JSON in one file.</summary>
    internal class ObjectCacheFile<T>
    {
        private readonly ILogger _logger;
        private readonly string _filePath;

        public ObjectCacheFile(ILogger logger, string file_path)
        {
            _logger = logger;
            _filePath = file_path;
        }

        public bool Exists() => File.Exists(_filePath);

        public ObjectCacheStorageModel<T> Load() => JsonConvert.DeserializeObject<ObjectCacheStorageModel<T>>(File.ReadAllText(_filePath));

        public void Save(ObjectCacheStorageModel<T> storage_model)
        {
            // Creates the folder on first save; an existing folder is left as it is, and the file
            // is overwritten whole.
            Directory.CreateDirectory(Path.GetDirectoryName(_filePath));
            File.WriteAllText(_filePath, JsonConvert.SerializeObject(storage_model));
        }

        public void Delete()
        {
            _logger.LogDebug("Deleting cache file '{FilePath}'", _filePath);
            File.Delete(_filePath);
        }
    }
}
