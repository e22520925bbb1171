using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Runtime;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
using System.Dynamic;
using Microsoft.Extensions.Logging;
using NetDocuments.Services.Http;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    /// <summary>
    /// Defines CustomAttributeDefinition
    /// </summary>
    [DataContract]
    public class CustomAttributeDefinition 
    {
        /// <summary>
        /// Gets or Sets TypeRaw to handle unexpected values.
        /// </summary>
        [DataMember(Name="Type", EmitDefaultValue=false)]
        public string TypeRaw { get; set; }

        /// <summary>
        /// Gets or Sets Type
        /// </summary>
        [JsonIgnore]
        public TypeEnum? Type { get; set; }

        /// <summary>
        /// Gets or Sets DefaultFromBehavior
        /// </summary>
        [DataMember(Name="DefaultFromBehavior", EmitDefaultValue=false)]
        public DefaultFromBehaviorEnum? DefaultFromBehavior { get; set; }

        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [DataMember(Name="id", EmitDefaultValue=false)]
        public int? Id { get; set; }

        /// <summary>
        /// Gets or Sets Name
        /// </summary>
        [DataMember(Name="Name", EmitDefaultValue=false)]
        public string Name { get; set; }

        /// <summary>
        /// Gets or Sets MaxLength
        /// </summary>
        [DataMember(Name="MaxLength", EmitDefaultValue=false)]
        public int? MaxLength { get; set; }

        /// <summary>
        /// Gets or Sets PromptIfEmpty
        /// </summary>
        [DataMember(Name="PromptIfEmpty", EmitDefaultValue=false)]
        public bool? PromptIfEmpty { get; set; }

        /// <summary>
        /// Gets or Sets ForceUppercase
        /// </summary>
        [DataMember(Name="ForceUppercase", EmitDefaultValue=false)]
        public bool? ForceUppercase { get; set; }

        /// <summary>
        /// Gets or Sets AllowPunctuation
        /// </summary>
        [DataMember(Name="AllowPunctuation", EmitDefaultValue=false)]
        public bool? AllowPunctuation { get; set; }

        /// <summary>
        /// Gets or Sets UseLookup
        /// </summary>
        [DataMember(Name="UseLookup", EmitDefaultValue=false)]
        public bool? UseLookup { get; set; }

        /// <summary>
        /// For future features, currently not being used
        /// </summary>
        /// <value>For future features, currently not being used</value>
        [DataMember(Name="Linked", EmitDefaultValue=false)]
        public int? Linked { get; set; }

        /// <summary>
        /// For future features, currently not being used
        /// </summary>
        /// <value>For future features, currently not being used</value>
        [DataMember(Name="Security", EmitDefaultValue=false)]
        public bool? Security { get; set; }

        /// <summary>
        /// Gets or Sets HideLookup
        /// </summary>
        [DataMember(Name="HideLookup", EmitDefaultValue=false)]
        public bool? HideLookup { get; set; }

        /// <summary>
        /// Gets or Sets DefaultFrom
        /// </summary>
        [DataMember(Name="DefaultFrom", EmitDefaultValue=false)]
        public int? DefaultFrom { get; set; }

        /// <summary>
        /// Gets or Sets ExtendLength
        /// </summary>
        [DataMember(Name="ExtendLength", EmitDefaultValue=false)]
        public int? ExtendLength { get; set; }

        /// <summary>
        /// Gets or Sets ReadOnly
        /// </summary>
        [DataMember(Name="ReadOnly", EmitDefaultValue=false)]
        public bool? ReadOnly { get; set; }

        /// <summary>
        /// Gets or Sets DefaultToCurrentDate
        /// </summary>
        [DataMember(Name="DefaultToCurrentDate", EmitDefaultValue=false)]
        public bool? DefaultToCurrentDate { get; set; }

        /// <summary>
        /// Gets or Sets AllowMultipleValues
        /// </summary>
        [DataMember(Name="AllowMultipleValues", EmitDefaultValue=false)]
        public bool? AllowMultipleValues { get; set; }

        /// <summary>
        /// For future features, currently not being used
        /// </summary>
        /// <value>For future features, currently not being used</value>
        [DataMember(Name="DoNotCopy", EmitDefaultValue=false)]
        public bool? DoNotCopy { get; set; }

        /// <summary>
        /// Gets or Sets IsDynamic
        /// </summary>
        [DataMember(Name="IsDynamic", EmitDefaultValue=false)]
        public bool? IsDynamic { get; set; }

        /// <summary>
        /// Gets or Sets RetainDynamicValue
        /// </summary>
        [DataMember(Name="RetainDynamicValue", EmitDefaultValue=false)]
        public bool? RetainDynamicValue { get; set; }

        /// <summary>
        /// Gets or Sets IsRequired
        /// </summary>
        [DataMember(Name="IsRequired", EmitDefaultValue=false)]
        public bool? IsRequired { get; set; }

        /// <summary>
        /// Defines DefaultFromBehaviorEnum
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum DefaultFromBehaviorEnum
        {
            /// <summary>
            /// Values start at 1; a missing DefaultFromBehavior is null rather than None, and null
            /// is omitted on write.
            /// </summary>
            [EnumMember(Value = "None")]
            None = 1,
            [EnumMember(Value = "DefaultFrom")]
            DefaultFrom = 2,
            [EnumMember(Value = "DeterminedBy")]
            DeterminedBy = 3,
            [EnumMember(Value = "WorkspaceTemplate")]
            WorkspaceTemplate = 4
        }

        /// <summary>
        /// Defines TypeEnum
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum TypeEnum
        {
            /// <summary>
            /// This enum is not bound to JSON directly: Type carries JsonIgnore, and the wire value
            /// "Type" lands in TypeRaw as a string, so an unexpected type name does not break
            /// deserialization.
            /// </summary>
            [EnumMember(Value = "Text")]
            Text = 1,
            [EnumMember(Value = "Numeric")]
            Numeric = 2,
            [EnumMember(Value = "Date")]
            Date = 3,
            [EnumMember(Value = "Note")]
            Note = 4,
            /// <summary>
            /// "Note" and "Notes" are separate values the service can send, so neither may be
            /// merged into the other.
            /// </summary>
            [EnumMember(Value = "Notes")]
            Notes = 5,
            [EnumMember(Value = "Boolean")]
            Boolean = 6,
            /// <summary>
            /// "Boolean" and "Bit" are likewise distinct strings and each needs its own member to
            /// round-trip.
            /// </summary>
            [EnumMember(Value = "Bit")]
            Bit = 7
        }

    }

}
