using System.Collections.Generic;
using Newtonsoft.Json;

namespace PriraTor.Connectors.iManageWork.Library.Models;

/// <summary>
/// The users and groups an object's security lists.
/// </summary>
public class DocumentSecurityTrustees
{
    [JsonProperty("user_trustees")]
    public List<Trustee> UserTrustees { get; set; }

    [JsonProperty("group_trustees")]
    public List<Trustee> GroupTrustees { get; set; }
}
