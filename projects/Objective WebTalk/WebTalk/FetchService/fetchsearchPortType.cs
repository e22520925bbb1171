/*
 * Declares the SOAP contract, the WCF client and the XML shapes of the fetchsearch operation,
 * which asks for a range of hits of an earlier search by its result id. A caller nests
 * fetchSearchInfo inside fetchSearchInput inside a fetchsearchRequest and passes it to sendAsync.
 * The client puts the request into a sendRequest message and sends it over the channel on the
 * calling thread. The reply's fetchsearchResult gives the total count, the range returned and the
 * hit objects.
 */
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Threading.Tasks;
using System.Xml.Serialization;

// Written from the connector's calls: the WebTalk "fetchsearch" service proxy (the generated one is not in the tree).
namespace PriraTor.Connectors.ObjectiveWebTalk.WebTalk.FetchService
{
    [ServiceContract(Namespace = SoapProxy.Ns), XmlSerializerFormat]
    public interface fetchsearchPortType
    {
        [OperationContract(Action = "fetchsearch", ReplyAction = "*"), XmlSerializerFormat]
        sendResponse send(sendRequest request);
    }

    /// <summary>
    /// With IsWrapped = false, the request element goes straight into the SOAP body with no wrapper
    /// element around it. MessageBodyMember gives that element an empty namespace rather than
    /// SoapProxy.Ns.
    /// </summary>
    [MessageContract(IsWrapped = false)]
    public class sendRequest
    {
        [MessageBodyMember(Namespace = "")] public fetchsearchRequest fetchsearchRequest;
    }

    [MessageContract(IsWrapped = false)]
    public class sendResponse
    {
        [MessageBodyMember(Namespace = "")] public fetchsearchResult fetchsearchResult;
    }

    public class fetchsearchPortTypeClient : ClientBase<fetchsearchPortType>, fetchsearchPortType
    {
        public fetchsearchPortTypeClient() { }
        public fetchsearchPortTypeClient(Binding binding, EndpointAddress address) : base(binding, address) { }
        public sendResponse send(sendRequest request) => Channel.send(request);
        /// <summary>
        /// SoapProxy.Send runs send at once on the calling thread and returns a task that is
        /// already finished. A channel or fault exception is not thrown here: it is stored in the
        /// task and rethrown when the task is awaited.
        /// </summary>
        public Task<sendResponse> sendAsync(fetchsearchRequest request) => SoapProxy.Send(() => send(new sendRequest { fetchsearchRequest = request }));
    }

    [XmlType(Namespace = SoapProxy.Ns)]
    public class fetchsearchRequest
    {
        public fetchsearchRequestFetchSearchInput fetchSearchInput { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = SoapProxy.Ns)]
    public class fetchsearchRequestFetchSearchInput
    {
        public fetchsearchRequestFetchSearchInputFetchSearchInfo fetchSearchInfo { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = SoapProxy.Ns)]
    public class fetchsearchRequestFetchSearchInputFetchSearchInfo
    {
        public string searchResultId { get; set; }
        public int rangeStart { get; set; }
        public int rangeEnd { get; set; }
        /// <summary>
        /// closeResultSet is written only while closeResultSetSpecified is true, so by default the
        /// element is left out. rangeStart and rangeEnd have no such flag and are always written,
        /// as 0 when unset.
        /// </summary>
        public bool closeResultSet { get; set; }
        [XmlIgnore] public bool closeResultSetSpecified { get; set; }
    }

    [XmlType(Namespace = SoapProxy.Ns)]
    public class fetchsearchResult
    {
        public int numOfResults { get; set; }
        public int rangeStart { get; set; }
        public int rangeEnd { get; set; }
        public fetchsearchResultFetchSearchItems fetchSearchItems { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = SoapProxy.Ns)]
    public class fetchsearchResultFetchSearchItems
    {
        /// <summary>
        /// The array is unwrapped: each hit is its own searchResult element directly inside
        /// fetchSearchItems. Expect null when the reply holds no hits.
        /// </summary>
        [XmlElement("searchResult")] public fetchsearchResultFetchSearchItemsSearchResult[] searchResult { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = SoapProxy.Ns)]
    public class fetchsearchResultFetchSearchItemsSearchResult
    {
        public ObjectType @object { get; set; }
    }
}
