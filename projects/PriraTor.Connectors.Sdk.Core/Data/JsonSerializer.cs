using System.IO;
using System.Runtime.Serialization.Json;
using System.Text;

namespace PriraTor.Connectors.Sdk.Data;

/// <summary>JSON text of objects (DataContract JSON, UTF-8), as settings store them.</summary>
public static class JsonSerializer
{
    /// <summary>The JSON of the value; empty for null.</summary>
    public static string Serialize<T>(T value)
    {
        if (value == null)
        {
            return "";
        }
        using var stream = new MemoryStream();
        new DataContractJsonSerializer(value.GetType()).WriteObject(stream, value);
        return Encoding.UTF8.GetString(stream.ToArray());
    }

    /// <summary>The value the JSON holds; default(T) for empty text. Malformed JSON throws.</summary>
    public static T Deserialize<T>(string json)
    {
        if (string.IsNullOrWhiteSpace(json))
        {
            return default;
        }
        using var stream = new MemoryStream(Encoding.UTF8.GetBytes(json));
        return (T)new DataContractJsonSerializer(typeof(T)).ReadObject(stream);
    }
}
