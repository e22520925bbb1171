/*
 * Declares the contract, the client and the data shapes of the updatemetadata operation, which
 * sets catalogue field values on one or more objects. The request pairs a CoordinationContext SOAP
 * header with a body of updatemetadataInput entries. Each entry is an idObject plus catalogueField
 * items, each giving a catalogue id, a field id and a string value. The result type has no
 * members: the finished task from sendAsync signals that the call completed, and a faulted task
 * carries the failure.
 */
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Threading.Tasks;
using System.Xml.Serialization;

// Written from the connector's calls: the WebTalk "updatemetadata" service proxy (the generated one is not in the tree).
namespace PriraTor.Connectors.ObjectiveWebTalk.WebTalk.UpdateMetadata
{
    [ServiceContract(Namespace = SoapProxy.Ns), XmlSerializerFormat]
    public interface updatemetadataPortType
    {
        [OperationContract(Action = "updatemetadata", ReplyAction = "*"), XmlSerializerFormat]
        sendResponse send(sendRequest request);
    }

    [MessageContract(IsWrapped = false)]
    public class sendRequest
    {
        [MessageHeader(Namespace = SoapProxy.Ns)] public CoordinationContext CoordinationContext;
        [MessageBodyMember(Namespace = "")] public updatemetadataRequest updatemetadataRequest;
    }

    [MessageContract(IsWrapped = false)]
    public class sendResponse
    {
        [MessageBodyMember(Namespace = "")] public updatemetadataResult updatemetadataResult;
    }

    public class updatemetadataPortTypeClient : ClientBase<updatemetadataPortType>, updatemetadataPortType
    {
        public updatemetadataPortTypeClient() { }
        public updatemetadataPortTypeClient(Binding binding, EndpointAddress address) : base(binding, address) { }
        public sendResponse send(sendRequest request) => Channel.send(request);
        public Task<sendResponse> sendAsync(CoordinationContext context, updatemetadataRequest request) =>
            SoapProxy.Send(() => send(new sendRequest { CoordinationContext = context, updatemetadataRequest = request }));
    }

    /// <summary>
    /// This class is separate from the inspect proxy's CoordinationContext, although both have no
    /// members and use the same XML namespace.
    /// </summary>
    [XmlType(Namespace = SoapProxy.Ns)]
    public class CoordinationContext
    {
    }

    [XmlType(Namespace = SoapProxy.Ns)]
    public class updatemetadataRequest
    {
        /// <summary>
        /// Unwrapped: each entry is its own updatemetadataInput element directly inside the request
        /// element.
        /// </summary>
        [XmlElement("updatemetadataInput")] public updateMetadataInfoType[] updatemetadataInput { get; set; }
    }

    [XmlType(Namespace = SoapProxy.Ns)]
    public class updateMetadataInfoType
    {
        public string idObject { get; set; }
        [XmlArrayItem("catalogueField")] public catalogueFieldsTypeCatalogueField[] catalogueFields { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = SoapProxy.Ns)]
    public class catalogueFieldsTypeCatalogueField
    {
        public string idCatalogue { get; set; }
        public string idField { get; set; }
        public string value { get; set; }
    }

    [XmlType(Namespace = SoapProxy.Ns)]
    public class updatemetadataResult
    {
    }
}
