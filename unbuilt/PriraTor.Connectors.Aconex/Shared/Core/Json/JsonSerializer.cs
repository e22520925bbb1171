/*
 * Converts objects to and from JSON with DataContractJsonSerializer, using UTF-8 for the string
 * forms.
 */
using System.IO;
using System.Runtime.Serialization.Json;
using System.Text;

namespace PriraTor.Connectors.Shared.Core.Json
{
    internal static class JsonSerializer
    {
        /// <summary>
        /// The contract type is T, not the object's runtime type. A null object writes nothing, so
        /// the string overload then returns an empty string.
        /// </summary>
        public static void Serialize<T>(object obj, Stream stream)
        {
            if (obj == null)
            {
                return;
            }

            var type = typeof(T);
            var ser = new DataContractJsonSerializer(type);
            ser.WriteObject(stream, obj);
        }

        /// <summary>
        /// The result is decoded as UTF-8, the encoding the serializer writes and the one
        /// Deserialize uses to turn a string back into bytes.
        /// </summary>
        public static string Serialize<T>(object obj)
        {
            using (var stream = new MemoryStream())
            {
                Serialize<T>(obj, stream);
                stream.Flush();
                var reader = Encoding.UTF8.GetString(stream.ToArray());
                return reader;
            }
        }

        public static T Deserialize<T>(Stream stream)
        {
            // An empty stream gives default(T) instead of a parse error. Reading Length needs a
            // seekable stream, which the string overload provides, so an empty string also gives
            // default.
            if (stream.Length == 0)
            {
                return default;
            }
            var ser = new DataContractJsonSerializer(typeof(T));
            var obj = (T)ser.ReadObject(stream);
            return obj;
        }

        public static T Deserialize<T>(string json)
        {
            using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(json)))
            {
                return Deserialize<T>(stream);
            }
        }
    }
}
