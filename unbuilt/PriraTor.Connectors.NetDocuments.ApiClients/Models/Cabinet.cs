using System.Runtime.Serialization;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    /// <summary>
    /// Only the members marked DataMember reach the JSON, under the lower-case names "id" and
    /// "name". The service must send those keys. Null members are left out of outgoing messages
    /// rather than written as null.
    /// </summary>
    [DataContract]
    public class Cabinet
    {
        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [DataMember(Name = "id", EmitDefaultValue = false)]
        public string Id { get; set; }

        /// <summary>
        /// Gets or Sets Name
        /// </summary>
        [DataMember(Name = "name", EmitDefaultValue = false)]
        public string Name { get; set; }
    }
}
