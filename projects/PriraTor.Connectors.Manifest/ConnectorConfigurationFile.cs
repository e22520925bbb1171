using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace PriraTor.Connectors.Manifest;

/// <summary>The connectors folder's configuration file: per connector id, whether it is enabled and the name to show.</summary>
public class ConnectorConfigurationFile
{
    /// <summary>The file's name in the connectors folder.</summary>
    public const string FileName = "Connectors.config.json";

    public List<ConnectorConfiguration> Connectors { get; set; }

    /// <summary>Null when the file does not exist.</summary>
    public static ConnectorConfigurationFile Load(string file_path)
    {
        return File.Exists(file_path) ? JsonConvert.DeserializeObject<ConnectorConfigurationFile>(File.ReadAllText(file_path)) : null;
    }
}
