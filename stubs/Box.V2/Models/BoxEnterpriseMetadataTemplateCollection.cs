// Stands in for Box.V2.Models.BoxEnterpriseMetadataTemplateCollection of the Box .NET SDK: the enterprise's templates.
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Box.V2.Models
{
    [DataContract]
    public class BoxEnterpriseMetadataTemplateCollection<T>
    {
        [DataMember(Name = "entries", EmitDefaultValue = false)]
        public List<T> Entries { get; set; }
    }
}
