using Newtonsoft.Json.Linq;
using System.Runtime;
using System.Runtime.Serialization;
namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    /// <summary>
    /// A retention policy, which pairs match criteria with a retention rule.
    /// </summary>
    [DataContract]
    public class Policy
    {
        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [DataMember(Name="Id", EmitDefaultValue=false)]
        public int? Id { get; set; }
        /// <summary>
        /// Gets or Sets Enabled
        /// </summary>
        [DataMember(Name="Enabled", EmitDefaultValue=false)]
        public bool? Enabled { get; set; }
        /// <summary>
        /// Gets or Sets Name
        /// </summary>
        [DataMember(Name="Name", EmitDefaultValue=false)]
        public string Name { get; set; }
        /// <summary>
        /// Gets or Sets Description
        /// </summary>
        [DataMember(Name="Description", EmitDefaultValue=false)]
        public string Description { get; set; }
        /// <summary>
        /// Gets or Sets Criteria
        /// </summary>
        [DataMember(Name="Criteria", EmitDefaultValue=false)]
        public Criteria Criteria { get; set; }
        /// <summary>
        /// Gets or Sets Retention
        /// </summary>
        [DataMember(Name="Retention", EmitDefaultValue=false)]
        public Retention Retention { get; set; }
    }
}
