/*
 * Holds the build version that JsonModelConverter writes as BuildVersion in each model.
 */
#nullable enable

namespace PriraTor.Settings.Serialisers.Json;

public class JsonModelConverterOptions
{
    public JsonModelConverterOptions(int build_version)
    {
        BuildVersion = build_version;
    }

    public int BuildVersion { get; }
}
