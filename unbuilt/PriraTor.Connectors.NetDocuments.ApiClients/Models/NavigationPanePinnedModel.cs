/*
 * Wraps one nullable flag; false is still written, while null leaves the Pinned member out
 * entirely.
 */
using Newtonsoft.Json.Linq;
using System.Runtime;
using System.Runtime.Serialization;
namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    [DataContract]
    public class NavigationPanePinnedModel
    {
        [DataMember(Name="Pinned", EmitDefaultValue=false)]
        public bool? Pinned { get; set; }
    }
}
