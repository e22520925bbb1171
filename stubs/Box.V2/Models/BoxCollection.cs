// Stands in for Box.V2.Models.BoxCollection of the Box .NET SDK: one page of entries and the total count.
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Box.V2.Models
{
    [DataContract]
    public class BoxCollection<T>
    {
        [DataMember(Name = "total_count", EmitDefaultValue = false)]
        public int TotalCount { get; set; }

        [DataMember(Name = "entries", EmitDefaultValue = false)]
        public List<T> Entries { get; set; }
    }
}
