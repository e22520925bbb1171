/*
 * Collects model serialiser registrations as factories. They become JsonModelConverter instances
 * only when a JsonSettingsSerialiser is built, so each converter gets that serialiser's logger and
 * build version.
 */
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;

namespace PriraTor.Settings.Serialisers.Json;

public class JsonSettingsSerialiserOptions
{
    private readonly List<JsonConverterFactory> _converters = new List<JsonConverterFactory>();

    public JsonSettingsSerialiserOptions(int build_version)
    {
        BuildVersion = build_version;
    }

    public int BuildVersion { get; }

    public void AddModelSerialiser<TModel>(IJsonModelSerialiser<TModel> serialiser)
    {
        // A registration made after a JsonSettingsSerialiser has been created does not reach it,
        // because that serialiser builds its converters once in its constructor.
        _converters.Add((logger, options) => new JsonModelConverter<TModel>(logger, options, serialiser));
    }

    private delegate JsonConverter JsonConverterFactory(ILogger logger, JsonModelConverterOptions options);

    internal IList<JsonConverter> BuildConverters(ILogger logger, JsonModelConverterOptions options)
    {
        // Returns a new array on each call, in registration order.
        return _converters.Select(factory => factory(logger, options)).ToArray();
    }
}
