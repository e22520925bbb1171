using PriraTor.Connectors.Sdk.Data;

namespace PriraTor.Connectors.Sdk.Extensions;

public static class StringExtensions
{
    /// <summary>The value the JSON text holds (see Data.JsonSerializer); malformed JSON throws.</summary>
    public static T Deserialize<T>(this string json)
    {
        return JsonSerializer.Deserialize<T>(json);
    }
}
