using Newtonsoft.Json;

namespace PriraTor.Connectors.iManageWork.Library.Models;

/// <summary>
/// An upload in supervised import mode: the profile may set read-only fields (dates, last user) and the history is
/// written as given.
/// </summary>
public class SupervisedImport : UploadDocument
{
    [JsonProperty("supervised_import_type")]
    public SupervisedImportTypes SupervisedImportType { get; set; }

    [JsonProperty("supervised_history")]
    public SupervisedHistory[] SupervisedHistory { get; set; }
}
