/*
 * A WCF client contract for the WebTalk destroysession SOAP operation, serialised with
 * XmlSerializer. Both messages are unwrapped, so the SOAP body holds just the
 * destroysessionRequest or destroysessionResult element, and both are empty types. The second send
 * overload wraps a bare request and returns the reply's empty result, so success shows only as the
 * call returning without a fault.
 */
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml.Serialization;

// Written from the connector's calls: the WebTalk "destroysession" service proxy (the generated one is not in the tree).
namespace PriraTor.Connectors.ObjectiveWebTalk.WebTalk.DestroySession
{
    [ServiceContract(Namespace = SoapProxy.Ns), XmlSerializerFormat]
    public interface destroysessionPortType
    {
        /// <summary>
        /// ReplyAction "*" lets WCF accept the reply whatever action it carries.
        /// </summary>
        [OperationContract(Action = "destroysession", ReplyAction = "*"), XmlSerializerFormat]
        sendResponse send(sendRequest request);
    }

    [MessageContract(IsWrapped = false)]
    public class sendRequest
    {
        [MessageBodyMember(Namespace = "")] public destroysessionRequest destroysessionRequest;
    }

    [MessageContract(IsWrapped = false)]
    public class sendResponse
    {
        [MessageBodyMember(Namespace = "")] public destroysessionResult destroysessionResult;
    }

    public class destroysessionPortTypeClient : ClientBase<destroysessionPortType>, destroysessionPortType
    {
        public destroysessionPortTypeClient() { }
        public destroysessionPortTypeClient(Binding binding, EndpointAddress address) : base(binding, address) { }
        public sendResponse send(sendRequest request) => Channel.send(request);
        public destroysessionResult send(destroysessionRequest request) => send(new sendRequest { destroysessionRequest = request }).destroysessionResult;
    }

    [XmlType(Namespace = SoapProxy.Ns)]
    public class destroysessionRequest
    {
    }

    [XmlType(Namespace = SoapProxy.Ns)]
    public class destroysessionResult
    {
    }
}
