using Newtonsoft.Json;

namespace PriraTor.Connectors.iManageWork.Library.Models;

/// <summary>
/// A document type (the application a document belongs to).
/// </summary>
public class DocumentType
{
    [JsonProperty("id")]
    public string Id { get; set; }

    [JsonProperty("description")]
    public string Description { get; set; }
}
