using System.Collections.Generic;
using Newtonsoft.Json;

namespace PriraTor.Connectors.AlraVia.eDocs.Rest
{
    /// <summary>How a new document is filed: its profile form, its folder and its trustees.</summary>
    public class NewProfileData
    {
        [JsonProperty("formName")]
        public string FormName { get; set; }

        [JsonProperty("reference")]
        public Reference Reference { get; set; }

        [JsonProperty("security")]
        public List<Trustee> Security { get; set; }
    }
}
