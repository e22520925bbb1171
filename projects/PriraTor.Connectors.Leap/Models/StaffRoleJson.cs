/*
 * Pairs a staff id with a numeric role under the keys id and role; either is omitted when null.
 */
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models {
    [DataContract]
    public class StaffRoleJson {
        [DataMember(Name = "id", EmitDefaultValue = false)]
        public string Id { get; set; }
        [DataMember(Name = "role", EmitDefaultValue = false)]
        public int? Role { get; set; }
    }
}
