/*
 * Describes one attachment of an email document by name, description, extension and an optional
 * kind. The kind's enum values start at 1, so 0 is no named member, and the property is nullable,
 * so a missing key gives null.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    [DataContract]
    public class EmailAttachment
    {
        [DataMember(Name = "AttachmentType", EmitDefaultValue = false)]
        public AttachmentTypeEnum? AttachmentType { get; set; }

        /// <summary>
        /// StringEnumConverter makes Newtonsoft.Json read and write the kind as text, for example
        /// "Email" rather than 2.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum AttachmentTypeEnum
        { [EnumMember(Value = "Undefined")] Undefined = 1, [EnumMember(Value = "Email")] Email = 2, [EnumMember(Value = "Document")] Document = 3, [EnumMember(Value = "Version")] Version = 4 }

        [DataMember(Name = "Name", EmitDefaultValue = false)]
        public string Name { get; set; }

        [DataMember(Name = "Description", EmitDefaultValue = false)]
        public string Description { get; set; }

        [DataMember(Name = "Ext", EmitDefaultValue = false)]
        public string Ext { get; set; }
    }
}
