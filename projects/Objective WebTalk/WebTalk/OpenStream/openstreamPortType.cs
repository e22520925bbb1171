/*
 * Declares the contract, the client and the data shapes of the openstream operation. The request
 * takes an object id, an optional version and a rendition, and the reply holds an idStream and a
 * file extension. sendAsync sends at once on the calling thread and returns a finished task. The
 * version is an XML choice: one string written under either the idVersion element or the
 * textVersionLabel element.
 */
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Threading.Tasks;
using System.Xml.Serialization;

// Written from the connector's calls: the WebTalk "openstream" service proxy (the generated one is not in the tree).
namespace PriraTor.Connectors.ObjectiveWebTalk.WebTalk.OpenStream
{
    [ServiceContract(Namespace = SoapProxy.Ns), XmlSerializerFormat]
    public interface openstreamPortType
    {
        [OperationContract(Action = "openstream", ReplyAction = "*"), XmlSerializerFormat]
        sendResponse send(sendRequest request);
    }

    [MessageContract(IsWrapped = false)]
    public class sendRequest
    {
        [MessageBodyMember(Namespace = "")] public openstreamRequest openstreamRequest;
    }

    [MessageContract(IsWrapped = false)]
    public class sendResponse
    {
        [MessageBodyMember(Namespace = "")] public openstreamResult openstreamResult;
    }

    public class openstreamPortTypeClient : ClientBase<openstreamPortType>, openstreamPortType
    {
        public openstreamPortTypeClient() { }
        public openstreamPortTypeClient(Binding binding, EndpointAddress address) : base(binding, address) { }
        public sendResponse send(sendRequest request) => Channel.send(request);
        public Task<sendResponse> sendAsync(openstreamRequest request) => SoapProxy.Send(() => send(new sendRequest { openstreamRequest = request }));
    }

    [XmlType(Namespace = SoapProxy.Ns)]
    public class openstreamRequest
    {
        public string idObject { get; set; }
        public openstreamRequestVersion version { get; set; }
        public string rendition { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = SoapProxy.Ns)]
    public class openstreamRequestVersion
    {
        /// <summary>
        /// ItemElementName picks the element name for Item. For example, Item = "2" with
        /// ItemElementName = textVersionLabel writes
        /// &lt;textVersionLabel&gt;2&lt;/textVersionLabel&gt;. Left unset, the choice is idVersion,
        /// the enum's zero value.
        /// </summary>
        [XmlElement("idVersion", typeof(string)), XmlElement("textVersionLabel", typeof(string)), XmlChoiceIdentifier("ItemElementName")]
        public string Item { get; set; }
        [XmlIgnore] public ItemChoiceType ItemElementName { get; set; }
    }

    /// <summary>
    /// IncludeInSchema = false keeps this enum out of generated schemas; it only steers the choice
    /// above.
    /// </summary>
    [XmlType(IncludeInSchema = false, Namespace = SoapProxy.Ns)]
    public enum ItemChoiceType { idVersion, textVersionLabel }

    [XmlType(Namespace = SoapProxy.Ns)]
    public class openstreamResult
    {
        public string idStream { get; set; }
        public string fileExtension { get; set; }
    }
}
