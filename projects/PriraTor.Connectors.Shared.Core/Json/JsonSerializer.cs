/*
 * Wraps DataContractJsonSerializer to write objects as JSON to a stream or string and to read them
 * back, using Encoding.Default for the string forms.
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
			// A null object writes nothing, so the string overload returns an empty string.
			if (obj == null) return;

			var jsonSerializer = new DataContractJsonSerializer(typeof(T));
			jsonSerializer.WriteObject(stream, obj);
		}

		public static string Serialize<T>(object obj)
		{
			using var ms = new MemoryStream();
			Serialize<T>(obj, ms);
			ms.Flush();
			return Encoding.Default.GetString(ms.ToArray());
		}

		public static T Deserialize<T>(Stream stream)
		{
			// An empty stream yields default(T), such as null for a class, and reading Length
			// requires a seekable stream.
			if (stream.Length == 0)
				return default(T);

			var jsonSerializer = new DataContractJsonSerializer(typeof(T));
			return (T)jsonSerializer.ReadObject(stream);
		}

		public static T Deserialize<T>(string json)
		{
			using var stream = new MemoryStream(Encoding.Default.GetBytes(json));
			return Deserialize<T>(stream);
		}
	}
}
