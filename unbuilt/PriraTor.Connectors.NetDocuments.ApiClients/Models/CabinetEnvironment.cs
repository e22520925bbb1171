/*
 * Data contract holding one optional cabinet name length, read and written under the key
 * CabinetNameLength.
 */
using System.Runtime.Serialization;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    /// <summary>
    /// A null length is left out of serialized output because EmitDefaultValue is false.
    /// </summary>
    [DataContract]
    public class CabinetEnvironment
    {
        /// <summary>
        /// Gets or Sets CabinetNameLength
        /// </summary>
        [DataMember(Name = "CabinetNameLength", EmitDefaultValue = false)]
        public int? CabinetNameLength { get; set; }
    }
}
