using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    /// <summary>
    /// Group environment constraints
    /// </summary>
    [DataContract]
    public class GroupEnvironment
    {
        /// <summary>
        /// Group name length
        /// </summary>
        [DataMember(Name = "GroupNameLength", EmitDefaultValue = false)]
        public int? GroupNameLength { get; set; }
    }
}
