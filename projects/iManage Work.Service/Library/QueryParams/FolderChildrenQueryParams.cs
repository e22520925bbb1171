using Newtonsoft.Json;

namespace PriraTor.Connectors.iManageWork.Library.QueryParams;

/// <summary>
/// Which children of a folder are listed.
/// </summary>
public class FolderChildrenQueryParams : QueryParamsBase
{
    [JsonProperty("include_folders")]
    public bool IncludeFolders { get; set; }

    [JsonProperty("exclude_docs")]
    public bool ExcludeDocs { get; set; }
}
