namespace PriraTor.Settings.Serialisers.Json;

/// <summary>
/// Reads and writes settings models as JSON files or streams.
/// </summary>
public interface IJsonSettingsSerialiser
{
    void WriteToFile(string file_path, object value);

    void Serialise(Stream stream, object value);

    TValue? ReadFromFile<TValue>(string file_path);

    TValue? Deserialise<TValue>(Stream stream);

    void Populate<TValue>(Stream stream, TValue target);
}
