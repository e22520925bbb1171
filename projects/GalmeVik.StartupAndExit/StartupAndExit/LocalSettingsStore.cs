namespace GalmeVik.StartupAndExit
{
    using System.Collections.Generic;
    using System.IO;
    using System.Text.Json;
    using PriraTor.Connectors.Sdk.Client;

    /// <summary>A connector's values kept on this machine: a JSON object of key and value in one file, read and written on each call.</summary>
    public sealed class LocalSettingsStore : ILocalSettingsStore
    {
        // The hosts call back on threads of their own: one read-and-write at a time.
        private static readonly object Lock = new();
        private readonly string _filePath;

        public LocalSettingsStore(string file_path)
        {
            _filePath = file_path;
        }

        /// <summary>The value kept under the key; null when none is.</summary>
        public string Get(string key)
        {
            lock (Lock)
                return Read().TryGetValue(key, out var value) ? value : null;
        }

        public void Set(string key, string value)
        {
            lock (Lock)
            {
                var values = Read();
                values[key] = value;
                File.WriteAllText(_filePath, JsonSerializer.Serialize(values));
            }
        }

        private Dictionary<string, string> Read() => File.Exists(_filePath) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(_filePath)) : new();
    }
}
