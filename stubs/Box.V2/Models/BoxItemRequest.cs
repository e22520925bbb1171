// Stands in for Box.V2.Models.BoxItemRequest of the Box .NET SDK: the name and parent folder of a new item.
using System.Runtime.Serialization;

namespace Box.V2.Models
{
    [DataContract]
    public class BoxItemRequest
    {
        [DataMember(Name = "name", EmitDefaultValue = false)]
        public string Name { get; set; }

        [DataMember(Name = "parent", EmitDefaultValue = false)]
        public BoxRequestEntity Parent { get; set; }
    }
}
