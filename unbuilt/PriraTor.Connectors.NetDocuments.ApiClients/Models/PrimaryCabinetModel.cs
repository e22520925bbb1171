/*
 * Carries a single cabinet identifier string as a serialized data contract.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{ 
    /// <summary>
    /// Discriminator: null
    /// </summary>
    [DataContract]
    public class PrimaryCabinetModel
    {
        /// <summary>
        /// A null value is omitted from serialized output because EmitDefaultValue is false.
        /// </summary>
        [DataMember(Name = "CabinetGuid", EmitDefaultValue = false)]
        public string CabinetGuid { get; set; }
    }
}
