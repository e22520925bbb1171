using System;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json;
using System.Runtime.Serialization;


namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{ 
    /// <summary>
    /// The enum values start at 1, so the default of 0 matches no member. That is why
    /// AttachmentType is nullable: null means the field was absent. StringEnumConverter writes the
    /// member names, such as "Email", instead of numbers. A string that is not one of the four
    /// names fails when Json.NET reads it. Type is a separate free-form string and is not tied to
    /// AttachmentType.
    /// </summary>
    [DataContract]
    public class VersionAttachment
    {
        /// <summary>
        /// Gets or Sets AttachmentType
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum AttachmentTypeEnum
        {

            /// <summary>
            /// Enum Undefined for Undefined
            /// </summary>
            [EnumMember(Value = "Undefined")]
            Undefined = 1,
            /// <summary>
            /// Enum Email for Email
            /// </summary>
            [EnumMember(Value = "Email")]
            Email = 2,
            /// <summary>
            /// Enum Document for Document
            /// </summary>
            [EnumMember(Value = "Document")]
            Document = 3,
            /// <summary>
            /// Enum Version for Version
            /// </summary>
            [EnumMember(Value = "Version")]
            Version = 4        }

        /// <summary>
        /// Gets or Sets AttachmentType
        /// </summary>
        [DataMember(Name="AttachmentType", EmitDefaultValue=false)]
        public AttachmentTypeEnum? AttachmentType { get; set; }

        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [DataMember(Name="Id", EmitDefaultValue=false)]
        public string Id { get; set; }

        /// <summary>
        /// Gets or Sets Ext
        /// </summary>
        [DataMember(Name="Ext", EmitDefaultValue=false)]
        public string Ext { get; set; }

        /// <summary>
        /// Gets or Sets Name
        /// </summary>
        [DataMember(Name="Name", EmitDefaultValue=false)]
        public string Name { get; set; }

        /// <summary>
        /// Gets or Sets Description
        /// </summary>
        [DataMember(Name="Description", EmitDefaultValue=false)]
        public string Description { get; set; }

        /// <summary>
        /// Gets or Sets Created
        /// </summary>
        [DataMember(Name="Created", EmitDefaultValue=false)]
        public DateTime? Created { get; set; }

        /// <summary>
        /// Gets or Sets Type
        /// </summary>
        [DataMember(Name="Type", EmitDefaultValue=false)]
        public string Type { get; set; }

        /// <summary>
        /// Gets or Sets CreatedBy
        /// </summary>
        [DataMember(Name="CreatedBy", EmitDefaultValue=false)]
        public string CreatedBy { get; set; }
    }
}
