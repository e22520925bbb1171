/*
 * Declares the contract, the client and the request and result shapes of the inspect operation,
 * which asks for an object by idObject and returns it together with any relatives. As in
 * updatemetadata, the request carries a CoordinationContext SOAP header next to the body. The
 * convenience send here does not return a task: it blocks and returns the inspectResult itself.
 */
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml.Serialization;

// Written from the connector's calls: the WebTalk "inspect" service proxy (the generated one is not in the tree).
namespace PriraTor.Connectors.ObjectiveWebTalk.WebTalk.Inspect
{
    [ServiceContract(Namespace = SoapProxy.Ns), XmlSerializerFormat]
    public interface inspectPortType
    {
        [OperationContract(Action = "inspect", ReplyAction = "*"), XmlSerializerFormat]
        sendResponse send(sendRequest request);
    }

    [MessageContract(IsWrapped = false)]
    public class sendRequest
    {
        /// <summary>
        /// Sent as a header element in SoapProxy.Ns. CoordinationContext has no members, so the
        /// header has no child content.
        /// </summary>
        [MessageHeader(Namespace = SoapProxy.Ns)] public CoordinationContext CoordinationContext;
        [MessageBodyMember(Namespace = "")] public inspectRequest inspectRequest;
    }

    [MessageContract(IsWrapped = false)]
    public class sendResponse
    {
        [MessageBodyMember(Namespace = "")] public inspectResult inspectResult;
    }

    public class inspectPortTypeClient : ClientBase<inspectPortType>, inspectPortType
    {
        public inspectPortTypeClient() { }
        public inspectPortTypeClient(Binding binding, EndpointAddress address) : base(binding, address) { }
        public sendResponse send(sendRequest request) => Channel.send(request);
        /// <summary>
        /// Blocks until the reply arrives. Any fault is thrown straight to the caller rather than
        /// stored in a task.
        /// </summary>
        public inspectResult send(CoordinationContext context, inspectRequest request) =>
            send(new sendRequest { CoordinationContext = context, inspectRequest = request }).inspectResult;
    }

    [XmlType(Namespace = SoapProxy.Ns)]
    public class CoordinationContext
    {
    }

    [XmlType(Namespace = SoapProxy.Ns)]
    public class inspectRequest
    {
        public string idObject { get; set; }
        public string attributes { get; set; }
        public string childAttributes { get; set; }
        public string behaviours { get; set; }
        public string sections { get; set; }
        /// <summary>
        /// resolveAliases, depth and parents are each written only when their Specified flag is
        /// true. The string options above are written whenever they are not null.
        /// </summary>
        public bool resolveAliases { get; set; }
        [XmlIgnore] public bool resolveAliasesSpecified { get; set; }
        public int depth { get; set; }
        [XmlIgnore] public bool depthSpecified { get; set; }
        public bool parents { get; set; }
        [XmlIgnore] public bool parentsSpecified { get; set; }
    }

    [XmlType(Namespace = SoapProxy.Ns)]
    public class inspectResult
    {
        /// <summary>
        /// object elements repeat directly inside inspectResult. relatives is a wrapper element
        /// that holds object items.
        /// </summary>
        [XmlElement("object")] public ObjectType[] @object { get; set; }
        [XmlArrayItem("object")] public ObjectType[] relatives { get; set; }
    }
}
