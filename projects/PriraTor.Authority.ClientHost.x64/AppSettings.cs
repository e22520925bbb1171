/*
 * Describes the host's settings as a JSON data contract and builds them either from a UTF-8
 * settings file or, through Default, from the property initializers.
 */
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Text;

namespace PriraTor.Plugins.Authority.ClientHost
{
  [DataContract]
  class AppSettings
  {
    [DataMember]
    public bool LogToFile { get; set; } = false;

    [DataMember]
    public string LogFilePath { get; set; } = "";

    [DataMember]
    public bool ShowInSystemTray { get; set; } = false;

    [DataMember]
    public bool ShowMainForm { get; set; } = false;

    public static AppSettings LoadFromFile(string file_path)
    {
      string json = File.ReadAllText(file_path, Encoding.UTF8);
      using (var ms = new MemoryStream(Encoding.UTF8.GetBytes(json)))
      {
        var ser = new DataContractJsonSerializer(typeof(AppSettings));
        // The serializer creates the object without running initializers, so members absent from
        // the JSON get type defaults, such as null for LogFilePath.
        return (AppSettings)ser.ReadObject(ms);
      }
    }

    public static AppSettings Default
    {
      get { return new AppSettings(); }
    }
  }
}
