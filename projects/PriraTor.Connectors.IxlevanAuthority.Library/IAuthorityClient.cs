/*
 * Defines the WCF service contracts for an authority client, and each property getter is exposed
 * as its own service operation. Every call returns success as a bool and passes its results
 * through out parameters, with error text on two of them. The remote contract adds fetching of
 * queued MessageInfo log entries, which is registered as a known type.
 */
using System.Collections.Generic;
using System.ServiceModel;

namespace PriraTor.Connectors.IxlevanAuthority.Library
{
    [ServiceContract]
    public interface IAuthorityClient
    {
        string UserName { [OperationContract] get; }
        string ServerName { [OperationContract] get; }
        string ClientVersion { [OperationContract] get; }
        bool Connected { [OperationContract] get; }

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
        [OperationContract]
        [ServiceKnownType(typeof(MessageInfo))]
        List<MessageInfo> GetQueuedLogMessages();
    }
}
