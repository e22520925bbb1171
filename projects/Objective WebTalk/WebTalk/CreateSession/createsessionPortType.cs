/*
 * A WCF client contract for the WebTalk createsession SOAP operation, serialised with
 * XmlSerializer. The request and response message contracts are unwrapped, so the SOAP body holds
 * the createsessionRequest or createsessionResult element directly. The client's second send
 * overload wraps a bare request and unwraps the reply, returning the session id and user id.
 */
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml.Serialization;

// Written from the connector's calls: the WebTalk "createsession" service proxy (the generated one is not in the tree).
namespace PriraTor.Connectors.ObjectiveWebTalk.WebTalk.CreateSession
{
    [ServiceContract(Namespace = SoapProxy.Ns), XmlSerializerFormat]
    public interface createsessionPortType
    {
        /// <summary>
        /// ReplyAction "*" lets WCF accept the reply whatever action it carries.
        /// </summary>
        [OperationContract(Action = "createsession", ReplyAction = "*"), XmlSerializerFormat]
        sendResponse send(sendRequest request);
    }

    [MessageContract(IsWrapped = false)]
    public class sendRequest
    {
        [MessageBodyMember(Namespace = "")] public createsessionRequest createsessionRequest;
    }

    [MessageContract(IsWrapped = false)]
    public class sendResponse
    {
        [MessageBodyMember(Namespace = "")] public createsessionResult createsessionResult;
    }

    public class createsessionPortTypeClient : ClientBase<createsessionPortType>, createsessionPortType
    {
        public createsessionPortTypeClient() { }
        public createsessionPortTypeClient(Binding binding, EndpointAddress address) : base(binding, address) { }
        public sendResponse send(sendRequest request) => Channel.send(request);
        /// <summary>
        /// Convenience overload: it builds the message contract and returns only its result
        /// element.
        /// </summary>
        public createsessionResult send(createsessionRequest request) => send(new sendRequest { createsessionRequest = request }).createsessionResult;
    }

    [XmlType(Namespace = SoapProxy.Ns)]
    public class createsessionRequest
    {
    }

    [XmlType(Namespace = SoapProxy.Ns)]
    public class createsessionResult
    {
        public string idSession { get; set; }
        public string idUser { get; set; }
    }
}
