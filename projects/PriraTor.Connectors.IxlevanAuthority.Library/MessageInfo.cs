using System.Runtime.Serialization;

namespace PriraTor.Connectors.IxlevanAuthority.Library
{
    /// <summary>
    /// A log message of the client host's service, queued until the client collects it.
    /// </summary>
    [DataContract]
    public struct MessageInfo
    {
        [DataMember]
        public string LogMessage { get; set; }
        [DataMember]
        public LogLevels LogLevel { get; set; }
    }
}
