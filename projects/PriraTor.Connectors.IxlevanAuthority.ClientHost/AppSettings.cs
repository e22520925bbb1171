/*
 * Describes the host's logging and window options and reads them from a UTF-8 JSON file; Default
 * supplies an instance with an empty log path and every flag false.
 */
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Text;

namespace PriraTor.Connectors.IxlevanAuthority.ClientHost
{
	[DataContract]
	internal class AppSettings
	{
		[DataMember]
		public string LogFilePath { get; set; } = "";
		[DataMember]
		public bool LogToFile { get; set; }
		[DataMember]
		public bool ShowInSystemTray { get; set; }
		[DataMember]
		public bool ShowMainForm { get; set; }

		public static AppSettings LoadFromFile(string file_path)
		{
			var json_text = File.ReadAllText(file_path, Encoding.UTF8);
			using (var ms = new MemoryStream(Encoding.UTF8.GetBytes(json_text)))
			{
				var serializer = new DataContractJsonSerializer(typeof(AppSettings));
				// The serializer skips property initializers, so a file without LogFilePath leaves
				// it null rather than empty.
				return (AppSettings)serializer.ReadObject(ms);
			}
		}

		public static AppSettings Default => new AppSettings();
	}
}
