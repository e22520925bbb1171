/*
 * Defines the WCF contracts shared by the in-process clients and the named-pipe service. Every
 * IAuthorityClient member, including the property getters, is an operation. IRemoteAuthorityClient
 * adds a call that drains the host's queued log entries. LogLevel and MessageInfo are the data
 * contracts those entries travel in.
 */
using System.ServiceModel;
using System.Runtime.Serialization;

namespace PriraTor.Plugins.Authority.Library
{
    [ServiceContract]
    public interface IAuthorityClient
    {
        /// <summary>
        /// The getters are marked as operations so the properties can be read across the channel.
        /// </summary>
        string UserName{ [OperationContract] get; }
        string ServerName{ [OperationContract] get; }
        bool Connected{ [OperationContract] get; }

        [OperationContract]
        bool Initialise(out string error_message);
        [OperationContract]
        bool GetModuleData(string lookup_query, string data_field, out string data_value, out string error_message);
        [OperationContract]
        bool ShowModuleXml(string prog_alias, string data_field, string description_format, out string data_value, out string description);
    }

    [ServiceContract]
    public interface IRemoteAuthorityClient : IAuthorityClient
    {
        /// <summary>
        /// ServiceKnownType registers MessageInfo for serialization of the returned array.
        /// </summary>
        [OperationContract]
        [ServiceKnownType(typeof(MessageInfo))]
        MessageInfo[] GetQueuedLogMessages();
    }

    /// <summary>
    /// Each member carries EnumMember so it can be serialized inside MessageInfo.
    /// </summary>
    [DataContract]
    public enum LogLevel
	{
		[EnumMember]
		TodoItem = 0,
        [EnumMember]
		ErrorSevere,
        [EnumMember]
		WarnSevere,
        [EnumMember]
		WarnNormal,
        [EnumMember]
		InfoNormal,
        [EnumMember]
		InfoDetail
	}

    [DataContract]
    public struct MessageInfo
    {
        [DataMember]
        public string LogMessage { get; set; }
        [DataMember]
        public LogLevel LogLevel { get; set; }
    }
}
