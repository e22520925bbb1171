/*
 * Holds a matter's two description strings under camelCase keys; either one is left out of
 * serialized output when null.
 */
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class MatterDescriptionJson
    {
        [DataMember(Name = "firstDescription", EmitDefaultValue = false)]
        public string FirstDescription { get; set; }

        [DataMember(Name = "secondDescription", EmitDefaultValue = false)]
        public string SecondDescription { get; set; }
    }
}
