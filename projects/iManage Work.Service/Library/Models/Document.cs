/*
 * A document as the service returns it, and the target of a DocumentShortcut; reply fields with no
 * mapped property land in _fields, and Customs and CustomDescriptions read and write them by
 * number.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace PriraTor.Connectors.iManageWork.Library.Models;

public class Document : IShortcut
{
    /// <summary>
    /// Json.NET fills this with every unmapped reply field and writes it back on serialization, so
    /// custom1 or custom1_description survive a round trip.
    /// </summary>
    [JsonExtensionData]
    private IDictionary<string, JToken> _fields = new Dictionary<string, JToken>();

    [JsonProperty("id")]
    public string Id { get; set; }

    [JsonProperty("name")]
    public string Name { get; set; }

    [JsonProperty("extension")]
    public string Extension { get; set; }

    [JsonProperty("size")]
    public long? Size { get; set; }

    [JsonProperty("document_number")]
    public int DocumentNumber { get; set; }

    [JsonProperty("author")]
    public string Author { get; set; }

    [JsonProperty("operator")]
    public string Operator { get; set; }

    [JsonProperty("class")]
    public string Class { get; set; }

    [JsonProperty("subclass")]
    public string SubClass { get; set; }

    [JsonProperty("comment")]
    public string Comment { get; set; }

    [JsonProperty("location")]
    public string Location { get; set; }

    [JsonProperty("wstype")]
    public WsType WsType { get; set; } = WsType.Document;

    [JsonIgnore]
    public CustomFields Customs => new CustomFields(_fields);

    /// <summary>
    /// Reads "customN_description", so CustomDescriptions[2] is the custom2_description field.
    /// </summary>
    [JsonIgnore]
    public CustomFields CustomDescriptions => new CustomFields(_fields, "custom{0}_description");
}
