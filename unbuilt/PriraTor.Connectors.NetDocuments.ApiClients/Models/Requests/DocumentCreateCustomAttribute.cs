using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models.Requests
{
    /// <summary>
    /// DocumentCreateCustomAttribute
    /// </summary>
    [DataContract]
    public class DocumentCreateCustomAttribute
    {
        /// <summary>
        /// Id
        /// </summary>
        [DataMember(Name = "id", EmitDefaultValue = false)]
        public string Id { get; set; }

        /// <summary>
        /// Description
        /// </summary>
        [DataMember(Name = "desc", EmitDefaultValue = false)]
        public string Description { get; set; }

        /// <summary>
        /// Value
        /// </summary>
        [DataMember(Name = "val", EmitDefaultValue = false)]
        public string Value { get; set; }
    }
}
