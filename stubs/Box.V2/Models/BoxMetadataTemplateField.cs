// Stands in for Box.V2.Models.BoxMetadataTemplateField of the Box .NET SDK: a template's field with its type
// ("string", "float", "date", "enum" or "multiSelect") and, for the last two, its options.
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Box.V2.Models
{
    [DataContract]
    public class BoxMetadataTemplateField
    {
        [DataMember(Name = "type", EmitDefaultValue = false)]
        public string Type { get; set; }

        [DataMember(Name = "key", EmitDefaultValue = false)]
        public string Key { get; set; }

        [DataMember(Name = "displayName", EmitDefaultValue = false)]
        public string DisplayName { get; set; }

        [DataMember(Name = "options", EmitDefaultValue = false)]
        public List<BoxMetadataTemplateFieldOption> Options { get; set; }
    }
}
