/*
 * Declares the contract, the client and the query shapes of the search operation. It runs a text,
 * metadata or graph query and returns only a result id and a hit count, not the hits themselves.
 * The query nests searchInfo inside searchInput. metadataQuery is a tree of expressionType nodes
 * whose items are either nested expressions or single field conditions. sendAsync sends
 * synchronously on the calling thread and wraps the reply, or the exception, in a finished task.
 */
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Threading.Tasks;
using System.Xml.Serialization;

// Written from the connector's calls: the WebTalk "search" service proxy (the generated one is not in the tree).
namespace PriraTor.Connectors.ObjectiveWebTalk.WebTalk.Search
{
    [ServiceContract(Namespace = SoapProxy.Ns), XmlSerializerFormat]
    public interface searchPortType
    {
        [OperationContract(Action = "search", ReplyAction = "*"), XmlSerializerFormat]
        sendResponse send(sendRequest request);
    }

    [MessageContract(IsWrapped = false)]
    public class sendRequest
    {
        [MessageBodyMember(Namespace = "")] public searchRequest searchRequest;
    }

    [MessageContract(IsWrapped = false)]
    public class sendResponse
    {
        [MessageBodyMember(Namespace = "")] public searchResult searchResult;
    }

    public class searchPortTypeClient : ClientBase<searchPortType>, searchPortType
    {
        public searchPortTypeClient() { }
        public searchPortTypeClient(Binding binding, EndpointAddress address) : base(binding, address) { }
        public sendResponse send(sendRequest request) => Channel.send(request);
        public Task<sendResponse> sendAsync(searchRequest request) => SoapProxy.Send(() => send(new sendRequest { searchRequest = request }));
    }

    [XmlType(Namespace = SoapProxy.Ns)]
    public class searchRequest
    {
        public searchRequestSearchInput searchInput { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = SoapProxy.Ns)]
    public class searchRequestSearchInput
    {
        public searchRequestSearchInputSearchInfo searchInfo { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = SoapProxy.Ns)]
    public class searchRequestSearchInputSearchInfo
    {
        public string textQuery { get; set; }
        public expressionType metadataQuery { get; set; }
        public searchRequestSearchInputSearchInfoGraphQuery graphQuery { get; set; }
        /// <summary>
        /// This is a wrapped list:
        /// &lt;objectTypes&gt;&lt;objectType&gt;…&lt;/objectType&gt;&lt;/objectTypes&gt;.
        /// numResults and showDeleted below are written only when their Specified flags are true.
        /// </summary>
        [XmlArrayItem("objectType")] public string[] objectTypes { get; set; }
        public string attributes { get; set; }
        public string behaviours { get; set; }
        public string sections { get; set; }
        public int numResults { get; set; }
        [XmlIgnore] public bool numResultsSpecified { get; set; }
        public bool showDeleted { get; set; }
        [XmlIgnore] public bool showDeletedSpecified { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = SoapProxy.Ns)]
    public class searchRequestSearchInputSearchInfoGraphQuery
    {
        /// <summary>
        /// Items and ItemsElementName run in parallel: entry i of ItemsElementName names the
        /// element for Items[i]. For example, Items = {"a", "b"} with {graph, idObject} writes
        /// &lt;graph&gt;a&lt;/graph&gt;&lt;idObject&gt;b&lt;/idObject&gt;.
        /// </summary>
        [XmlElement("graph", typeof(string)), XmlElement("idObject", typeof(string)), XmlChoiceIdentifier("ItemsElementName")]
        public string[] Items { get; set; }
        [XmlElement("ItemsElementName"), XmlIgnore] public ItemsChoiceType[] ItemsElementName { get; set; }
        public string depth { get; set; }
    }

    [XmlType(IncludeInSchema = false, Namespace = SoapProxy.Ns)]
    public enum ItemsChoiceType { graph, idObject }

    [XmlType(Namespace = SoapProxy.Ns)]
    public class expressionType
    {
        /// <summary>
        /// The element name is chosen by each item's runtime type: an expressionType item is
        /// written as expression and a metadataCondition as condition. This lets expressions nest
        /// to any depth.
        /// </summary>
        [XmlElement("expression", typeof(expressionType)), XmlElement("condition", typeof(metadataCondition))]
        public object[] Items { get; set; }
    }

    [XmlType(Namespace = SoapProxy.Ns)]
    public class metadataCondition
    {
        public string field { get; set; }
        public string @operator { get; set; }
        public string value { get; set; }
        /// <summary>
        /// Written as an XML attribute. It has no Specified flag, so it is always written, and a
        /// condition left unset carries and, the enum's zero value.
        /// </summary>
        [XmlAttribute] public logicalOperatorType logicalOperator { get; set; }
    }

    /// <summary>The 116 parser spells the values in lower case, 075's client in upper case: one value each.</summary>
    [XmlType(Namespace = SoapProxy.Ns)]
    public enum logicalOperatorType
    {
        and,
        or,
        /// <summary>
        /// AND and OR have the same values as and and or, so either spelling in code gives the same
        /// value.
        /// </summary>
        [XmlIgnore] AND = and,
        [XmlIgnore] OR = or
    }

    [XmlType(Namespace = SoapProxy.Ns)]
    public class searchResult
    {
        public string resultId { get; set; }
        public int numberOfResults { get; set; }
    }
}
