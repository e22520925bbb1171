using PriraTor.Configuration;
using PriraTor.Configuration.Models;
using PriraTor.Settings.Serialisers.IniSerialisers;

namespace PriraTor.Server;

/// <summary>
/// The route server's settings file (INI): the configuration is read from it at start, upgraded, and written back whole
/// into the file as read when a route or connection profile changes, so the keys an upgrade removed stay removed.
/// Changes to the configuration are made while holding this object's lock.
/// </summary>
public class SettingsFile
{
    private readonly ILogger _logger;
    private readonly ConfigFile _configFile;

    public SettingsFile(string file_path, ILogger logger)
    {
        FilePath = file_path;
        _logger = logger;
        _configFile = new ConfigFile(file_path);
        var result = new IniSerialiser(_configFile, logger).Deserialise(Configuration);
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
            var result = new IniSerialiser(_configFile, _logger).Serialise(Configuration);
            if (result.Failed)
            {
                throw new InvalidDataException($"Settings file '{FilePath}' could not be written: {string.Join("; ", result.ErrorMessages)}");
            }

            _configFile.Save();
        }
    }
}
