/*
 * Reads and writes whole settings objects as indented JSON through one Newtonsoft JsonSerializer.
 * Its converters come from the options, so each registered model type is handled by its
 * JsonModelConverter. File methods open the file and hand it to the stream methods, which wrap the
 * stream in a text reader or writer.
 */
#nullable enable

using Microsoft.Extensions.Logging;
using Newtonsoft.Json;

namespace PriraTor.Settings.Serialisers.Json;

/// <summary>
/// Reads and writes serialisable models from file / stream.
/// Note:
/// - Will pass-over settings in the file that do not exist in the model (but will warn about them).
/// - Will use default values in the model if the settings do not already exist in the file.
/// </summary>
public class JsonSettingsSerialiser : IJsonSettingsSerialiser
{
    private readonly JsonSerializer _serialiser;

    public JsonSettingsSerialiser(ILogger logger, JsonSettingsSerialiserOptions options)
    {
        var model_options = new JsonModelConverterOptions(options.BuildVersion);
        var converters = options.BuildConverters(logger, model_options);

        _serialiser = JsonSerializer.Create(new JsonSerializerSettings
        {
            // it's really important to serialise with indenting so that it looks nice in notepad
            // for users to be able to track changes from one version to the next
            // the perf cost is not worth losing versioning capabilities
            Formatting = Formatting.Indented,
            Converters = converters,
        });
    }

    public void WriteToFile(string file_path, object value)
    {
        // OpenWrite keeps the existing bytes, so without the truncation below a shorter document
        // would leave the tail of the old file after it.
        using var stream = File.OpenWrite(file_path);
        // set the length of the stream to 0, i.e. truncate
        stream.SetLength(0);
        Serialise(stream, value);
    }

    public void Serialise(Stream stream, object value)
    {
        // Disposing the StreamWriter also closes the passed stream, so callers cannot use it after
        // this call. Text is written as UTF-8 by default.
        using var sw = new StreamWriter(stream);
        using var writer = new JsonTextWriter(sw);
        _serialiser.Serialize(writer, value);
    }

    public TValue? ReadFromFile<TValue>(string file_path)
    {
        using var stream = File.OpenRead(file_path);
        return Deserialise<TValue>(stream);
    }

    public TValue? Deserialise<TValue>(Stream stream)
    {
        // As in Serialise, disposing the reader closes the stream passed in.
        using var sr = new StreamReader(stream);
        using var reader = new JsonTextReader(sr);
        return _serialiser.Deserialize<TValue>(reader);
    }

    /// <summary>
    /// Read the setting from the specified reader and update the
    /// passed in settings object.
    /// </summary>
    /// <typeparam name="TValue"></typeparam>
    /// <param name="stream"></param>
    /// <param name="target"></param>
    public void Populate<TValue>(Stream stream, TValue target)
    {
        using var sr = new StreamReader(stream);
        using var reader = new JsonTextReader(sr);
        // Fills the existing target in place instead of creating a new object, so properties
        // absent from the JSON keep their current values.
        _serialiser.Populate(reader, target);
    }
}
