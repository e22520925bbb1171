using System.IO;
using System.Runtime.Serialization.Json;
using System.Text;

namespace PriraTor.Connectors.Shared.Core.Json
{
	/// <summary>
	/// Provides methods for serializing an object to JSON and deserializing a JSON to an object
	/// </summary>
	static class JsonSerializer
	{
		/// <summary>
		/// Writes nothing at all when obj is null, so the stream is left untouched rather than
		/// holding a JSON null. T picks the data contract, not the runtime type of obj.
		/// </summary>
		public static void Serialize<T>(object obj, Stream stream)
		{
			if(obj != null)
			{
				var serializer = new DataContractJsonSerializer(typeof(T));
				serializer.WriteObject(stream, obj);
			}
		}

		public static string Serialize<T>(object obj)
		{
			using(var memory_stream = new MemoryStream())
			{
				Serialize<T>(obj, memory_stream);

				memory_stream.Flush();
				// Bytes are decoded as UTF-8, the encoding the serializer writes, and Deserialize(string)
				// encodes with the same one, so the two overloads round-trip each other.
				return Encoding.UTF8.GetString(memory_stream.ToArray());
			}
		}

		public static T Deserialize<T>(Stream stream)
		{
			// An empty stream yields default(T), which is null for reference types and zero for
			// value types, instead of a parse error.
			if(stream.Length == 0)
				return default(T);

			var serializer = new DataContractJsonSerializer(typeof(T));

			// The object constructed from the JSON
			return (T)serializer.ReadObject(stream);
		}

		public static T Deserialize<T>(string json)
		{
			using(var stream = new MemoryStream(Encoding.UTF8.GetBytes(json)))
			{
				return Deserialize<T>(stream);
			}
		}
	}
}
