// Stands in for Box.V2.Models.BoxRequestEntity of the Box .NET SDK: an item named by id in a request.
using System.Runtime.Serialization;

namespace Box.V2.Models
{
    [DataContract]
    public class BoxRequestEntity
    {
        [DataMember(Name = "id", EmitDefaultValue = false)]
        public string Id { get; set; }
    }
}
