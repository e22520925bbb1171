using System;
using System.Linq;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    /// <summary>
    /// Inbound Mail destination settings
    /// </summary>
    [DataContract]
    public class IBMailDestinationSettings
    {
        /// <summary>
        /// Gets or sets the envelope type
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum EnvelopeTypeEnum
        {
            /// <summary>
            /// Enum Document for "Document"
            /// </summary>
            [EnumMember(Value = "Document")]
            Document = 1,
            /// <summary>
            /// Enum Folder for "Folder"
            /// </summary>
            [EnumMember(Value = "Folder")]
            Folder = 2,
            /// <summary>
            /// Enum Workspace for "Workspace"
            /// </summary>
            [EnumMember(Value = "Workspace")]
            Workspace = 3,
            /// <summary>
            /// Enum ShareSpace for "ShareSpace"
            /// </summary>
            [EnumMember(Value = "ShareSpace")]
            ShareSpace = 4,
            /// <summary>
            /// Enum CollaborationSpace for "CollaborationSpace"
            /// </summary>
            [EnumMember(Value = "CollaborationSpace")]
            CollaborationSpace = 5
        }

        /// <summary>
        /// Gets or sets the envelope type
        /// </summary>
        [DataMember(Name = "envelopeType", EmitDefaultValue = false)]
        public EnvelopeTypeEnum? EnvelopeType { get; set; }

        /// <summary>
        /// Email settings defining that multiple containers should be generated (many-to-one relation between Inbound Mail sender address and container).
        /// </summary>
        [DataMember(Name = "emailSettings", EmitDefaultValue = false)]
        public string EmailSettings { get; set; }

        /// <summary>
        /// Gets or sets the EnvId. Environment ID where files sent to the mail box on the domain should be stored.
        /// </summary>
        [DataMember(Name = "envId", EmitDefaultValue = false)]
        public string EnvId { get; set; }

        /// <summary>
        /// Gets or sets the CabGuid. The location within a cabinet where files sent to the mail box on the domain should be stored.
        /// </summary>
        [DataMember(Name = "cabGuid", EmitDefaultValue = false)]
        public string CabGuid { get; set; }

        /// <summary>
        /// Inbound Mail destination member permissions
        /// </summary>
        [DataMember(Name = "uploadPermissions", EmitDefaultValue = false)]
        public bool? UploadPermissions { get; set; }

        /// <summary>
        /// true overwrites the uploadPermissions setting of the domain. Collaboration space destination member permissions.
        /// </summary>
        [DataMember(Name = "collaborationSpaceWithExternal", EmitDefaultValue = false)]
        public bool? CollaborationSpaceWithExternal { get; set; }

        /// <summary>
        /// Count of inbound messages received since the last notification have to exceed this number to re-send containers list in the response email.
        /// </summary>
        [DataMember(Name = "respondwhen", EmitDefaultValue = false)]
        public ValueTupleBooleanBoolean Respondwhen { get; set; }

        /// <summary>
        /// Whether to include list of containers in the response email (only need if you specified true for respondwhen). Indicates which containers from the list should notify upon receiving a message.
        /// </summary>
        [DataMember(Name = "responselist", EmitDefaultValue = false)]
        public ValueTupleBooleanString Responselist { get; set; }

        /// <summary>
        /// Append email address to the container name associated with the specified email address?
        /// </summary>
        [DataMember(Name = "appendEmailToName", EmitDefaultValue = false)]
        public bool? AppendEmailToName { get; set; }
    }
}
