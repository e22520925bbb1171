using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    /// <summary>
    /// Represents an item of drive
    /// </summary>
    [DataContract]
    public class Item
    {
        /// <summary>
        /// Gets Type
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum TypeEnum
        {
            /// <summary>
            /// Enum Undefined for None
            /// </summary>
            [EnumMember(Value = "Undefined")]
            Undefined = 1,
            /// <summary>
            /// Enum Document for Item is a document
            /// </summary>
            [EnumMember(Value = "Document")]
            Document = 2,
            /// <summary>
            /// Enum Folder for Item is a folder
            /// </summary>
            [EnumMember(Value = "Folder")]
            Folder = 3,
            /// <summary>
            /// Enum ShareSpace for Item is a share space
            /// </summary>
            [EnumMember(Value = "ShareSpace")]
            ShareSpace = 4,
            /// <summary>
            /// Enum Workspace for Item is a workspace
            /// </summary>
            [EnumMember(Value = "Workspace")]
            Workspace = 5,
            /// <summary>
            /// Enum Cabinet for Item is a cabinet
            /// </summary>
            [EnumMember(Value = "Cabinet")]
            Cabinet = 6,
            /// <summary>
            /// Enum Repository for Item is a repository
            /// </summary>
            [EnumMember(Value = "Repository")]
            Repository = 7,
            /// <summary>
            /// Enum CollaborationSpace for Item is a collaboration space
            /// </summary>
            [EnumMember(Value = "CollaborationSpace")]
            CollaborationSpace = 8
        }

        /// <summary>
        /// Gets or Sets Type
        /// </summary>
        [DataMember(Name = "Type", EmitDefaultValue = false)]
        public TypeEnum? Type { get; set; }

        /// <summary>
        /// Unique identifier of item
        /// </summary>
        [DataMember(Name = "Id", EmitDefaultValue = false)]
        public string Id { get; set; }

        /// <summary>
        /// Container position in section
        /// </summary>
        [DataMember(Name = "Column", EmitDefaultValue = false)]
        public int? Column { get; set; }

        /// <summary>
        /// First time that an item was no longer available.
        /// </summary>
        [DataMember(Name = "BadSince", EmitDefaultValue = false)]
        public DateTime? BadSince { get; set; }

        /// <summary>
        /// Item name
        /// </summary>
        [DataMember(Name = "Name", EmitDefaultValue = false)]
        public string Name { get; set; }
    }
}
