/*
 * Converts objects to and from JSON with DataContractJsonSerializer, using T rather than the
 * object's runtime type as the contract.
 */
using System.IO;
using System.Runtime.Serialization.Json;
using System.Text;

namespace PriraTor.Connectors.Shared.Core.Json
{
    internal static class JsonSerializer
    {
        public static void Serialize<T>(object obj, Stream stream)
        {
            // A null object writes nothing, so the string overload returns an empty string, which
            // Deserialize turns back into default(T).
            if (obj != null)
            {
                var serializer = new DataContractJsonSerializer(typeof(T));
                serializer.WriteObject(stream, obj);
            }
        }

        public static string Serialize<T>(object obj)
        {
            using (var stream = new MemoryStream())
            {
                Serialize<T>(obj, stream);
                stream.Flush();
                // The serializer writes UTF-8 bytes; Deserialize uses the same encoding, so a
                // round trip is symmetric.
                return Encoding.UTF8.GetString(stream.ToArray());
            }
        }

        public static T Deserialize<T>(Stream stream)
        {
            // Reading Length needs a seekable stream; an empty one gives default(T) without
            // deserializing.
            if (stream.Length == 0)
                return default(T);

            var serializer = new DataContractJsonSerializer(typeof(T));
            var obj = serializer.ReadObject(stream);
            return (T)obj;
        }

        public static T Deserialize<T>(string json)
        {
            using (Stream stream = new MemoryStream(Encoding.UTF8.GetBytes(json)))
                return Deserialize<T>(stream);
        }
    }
}
