// Stands in for Box.V2.Models.BoxMetadataTemplate of the Box .NET SDK: a metadata template and its fields.
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Box.V2.Models
{
    [DataContract]
    public class BoxMetadataTemplate
    {
        [DataMember(Name = "templateKey", EmitDefaultValue = false)]
        public string TemplateKey { get; set; }

        [DataMember(Name = "scope", EmitDefaultValue = false)]
        public string Scope { get; set; }

        [DataMember(Name = "displayName", EmitDefaultValue = false)]
        public string DisplayName { get; set; }

        [DataMember(Name = "fields", EmitDefaultValue = false)]
        public List<BoxMetadataTemplateField> Fields { get; set; }
    }
}
