using System;
using System.IO;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;

namespace PriraTor.Plugins.Manifest.Serializers;

/// <summary>Reads a plugin's JSON configuration file.</summary>
public sealed class PluginConfigurationReader
{
    private readonly ILogger _logger;

    public PluginConfigurationReader(ILogger logger)
    {
        _logger = logger;
    }

    /// <summary>False when the file does not exist or cannot be read (the error is logged).</summary>
    public bool TryLoadConfigurationFile(string file_path, out PluginConfiguration configuration)
    {
        configuration = null;
        if (!File.Exists(file_path))
            return false;
        try
        {
            configuration = JsonConvert.DeserializeObject<PluginConfiguration>(File.ReadAllText(file_path));
        }
        catch (Exception ex)
        {
            _logger.LogWarning("Read plugin configuration file '{FilePath:l}' failed. Ex={ex}", file_path, ex);
        }
        return configuration != null;
    }
}
