using PriraTor.Configuration;
using PriraTor.Configuration.Models;
using PriraTor.Settings.Serialisers.IniSerialisers;

namespace PriraTor.Server;

/// <summary>
/// The route server's settings file (INI): the configuration is read from it at start and written back whole when a
/// route or connection profile changes. Changes to the configuration are made while holding this object's lock.
/// </summary>
public class SettingsFile
{
    private readonly ILogger _logger;

    public SettingsFile(string file_path, ILogger logger)
    {
        FilePath = file_path;
        _logger = logger;
        var result = new IniSerialiser(new ConfigFile(file_path), logger).Deserialise(Configuration);
        if (result.Failed)
        {
            throw new InvalidDataException($"Settings file '{file_path}' could not be read: {string.Join("; ", result.ErrorMessages)}");
        }
    }

    public string FilePath { get; }

    public ApplicationConfiguration Configuration { get; } = new();

    public void Save()
    {
        lock (this)
        {
            var config_file = new ConfigFile(FilePath);
            var result = new IniSerialiser(config_file, _logger).Serialise(Configuration);
            if (result.Failed)
            {
                throw new InvalidDataException($"Settings file '{FilePath}' could not be written: {string.Join("; ", result.ErrorMessages)}");
            }

            config_file.Save();
        }
    }
}
