// Stands in for Box.V2.Models.BoxMetadataTemplateFieldOption of the Box .NET SDK.
using System.Runtime.Serialization;

namespace Box.V2.Models
{
    [DataContract]
    public class BoxMetadataTemplateFieldOption
    {
        [DataMember(Name = "key", EmitDefaultValue = false)]
        public string Key { get; set; }
    }
}
