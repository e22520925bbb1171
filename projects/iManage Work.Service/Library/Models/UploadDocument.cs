using Newtonsoft.Json;

namespace PriraTor.Connectors.iManageWork.Library.Models;

/// <summary>
/// The "profile" part of a document upload: the document's profile and the trustees it gets.
/// </summary>
public class UploadDocument
{
    [JsonProperty("doc_profile")]
    public DocumentProfile DocumentProfile { get; set; }

    [JsonProperty("user_trustees")]
    public Trustee[] UserTrustees { get; set; }

    [JsonProperty("group_trustees")]
    public Trustee[] GroupTrustees { get; set; }

    [JsonProperty("warnings_for_required_and_disabled_fields")]
    public bool WarningsForRequiredAndDisabledFields { get; set; }
}
