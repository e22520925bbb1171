using System.Runtime.Serialization;

namespace PriraTor.Connectors.HPRecordsManager.Library
{
    /// <summary>A log message of the client host's service, queued until the client collects it.</summary>
    [DataContract]
    public class MessageInfo
    {
        [DataMember]
        public string LogMessage { get; set; }

        [DataMember]
        public LogLevel LogLevel { get; set; }
    }
}
