/*
 * Describes a firm branch as a data contract whose wire keys are camelCase, with "__className" and
 * "__id" prefixed by two underscores; null members are omitted when written.
 */
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class FirmBranch
    {
        [DataMember(Name = "__className", EmitDefaultValue = false)]
        public string ClassName { get; set; }

        [DataMember(Name = "__id", EmitDefaultValue = false)]
        public string Id { get; set; }

        [DataMember(Name = "name", EmitDefaultValue = false)]
        public string Name { get; set; }

        [DataMember(Name = "displayName", EmitDefaultValue = false)]
        public string DisplayName { get; set; }

        /// <summary>
        /// An IsMainBranch of false is still emitted; only null is dropped.
        /// </summary>
        [DataMember(Name = "isMainBranch", EmitDefaultValue = false)]
        public bool? IsMainBranch { get; set; }

        [DataMember(Name = "deleteCode", EmitDefaultValue = false)]
        public int? DeleteCode { get; set; }
    }
}
