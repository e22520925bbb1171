/*
 * Declares the contract, the client and the data shapes of the readstream operation. It asks for
 * numBytes bytes of the stream named by idStream and returns one chunk of data plus a flag that
 * marks the last chunk. sendAsync runs the call at once on the calling thread and returns a
 * finished task, which carries the reply or the exception.
 */
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Threading.Tasks;
using System.Xml.Serialization;

// Written from the connector's calls: the WebTalk "readstream" service proxy (the generated one is not in the tree).
namespace PriraTor.Connectors.ObjectiveWebTalk.WebTalk.ReadStream
{
    [ServiceContract(Namespace = SoapProxy.Ns), XmlSerializerFormat]
    public interface readstreamPortType
    {
        [OperationContract(Action = "readstream", ReplyAction = "*"), XmlSerializerFormat]
        sendResponse send(sendRequest request);
    }

    [MessageContract(IsWrapped = false)]
    public class sendRequest
    {
        [MessageBodyMember(Namespace = "")] public readstreamRequest readstreamRequest;
    }

    [MessageContract(IsWrapped = false)]
    public class sendResponse
    {
        [MessageBodyMember(Namespace = "")] public readstreamResult readstreamResult;
    }

    public class readstreamPortTypeClient : ClientBase<readstreamPortType>, readstreamPortType
    {
        public readstreamPortTypeClient() { }
        public readstreamPortTypeClient(Binding binding, EndpointAddress address) : base(binding, address) { }
        public sendResponse send(sendRequest request) => Channel.send(request);
        public Task<sendResponse> sendAsync(readstreamRequest request) => SoapProxy.Send(() => send(new sendRequest { readstreamRequest = request }));
    }

    [XmlType(Namespace = SoapProxy.Ns)]
    public class readstreamRequest
    {
        public string idStream { get; set; }
        public int numBytes { get; set; }
    }

    [XmlType(Namespace = SoapProxy.Ns)]
    public class readstreamResult
    {
        /// <summary>
        /// The chunk travels in the XML as base64 text and is decoded into the byte array.
        /// lastChunk has no Specified flag, so a missing element reads as false.
        /// </summary>
        [XmlElement(DataType = "base64Binary")] public byte[] dataChunk { get; set; }
        public bool lastChunk { get; set; }
    }
}
