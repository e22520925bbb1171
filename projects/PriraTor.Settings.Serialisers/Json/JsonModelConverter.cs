/*
 * Lets Newtonsoft.Json read and write a TModel through an IJsonModelSerialiser. Each JSON object
 * is loaded into a JObject, wrapped in a JsonModelReaderWriter and handed to the serialiser.
 * Writes put a BuildVersion entry first. Reads fill the model and then pass the saved BuildVersion
 * to UpgradeSettings.
 */
#nullable enable

using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace PriraTor.Settings.Serialisers.Json;

public class JsonModelConverter<TModel> : JsonConverter<TModel>
{
    private const string BUILD_VERSION = "BuildVersion";

    private readonly ILogger _logger;
    private readonly JsonModelConverterOptions _options;
    private readonly IJsonModelSerialiser<TModel> _serialiser;

    public JsonModelConverter(ILogger logger, JsonModelConverterOptions options, IJsonModelSerialiser<TModel> serialiser)
    {
        _logger = logger;
        _options = options;
        _serialiser = serialiser;
    }

    public override TModel ReadJson(JsonReader reader, Type object_type, TModel? existing_value, bool has_existing_value, JsonSerializer serializer)
    {
        var jObject = serializer.Deserialize<JObject>(reader);
        var jmrw = new JsonModelReaderWriter(_logger, jObject);

        // Without an existing instance, TModel needs a parameterless constructor for
        // Activator.CreateInstance.
        var model = has_existing_value ? existing_value : (TModel)Activator.CreateInstance(object_type)!;
        _serialiser.Deserialise(jmrw, model);

        // Upgrading runs after Deserialise, so it sees the populated model and can still read raw
        // keys through jmrw. Input with no readable BuildVersion skips it.
        if (jmrw.TryGetIntegerSetting(BUILD_VERSION, out int save_build_version))
        {
            // perform upgrade transformations
            _serialiser.UpgradeSettings(save_build_version, jmrw, model);
        }

        return model;
    }

    public override void WriteJson(JsonWriter writer, TModel? value, JsonSerializer serializer)
    {
        // A null model writes nothing at all, not even a JSON null.
        if (value == null) { return; }

        // to make the file more readable include the build as the first entry
        var jObject = new JObject();
        jObject.Add(BUILD_VERSION, _options.BuildVersion);
        var jmrw = new JsonModelReaderWriter(_logger, jObject);
        _serialiser.Serialise(jmrw, value);

        jObject.WriteTo(writer);
    }
}
