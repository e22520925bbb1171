using Newtonsoft.Json;

using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    [DataContract]
    public class CabinetInformation
    {
        /// <summary>
        /// Defines AdminType
        /// </summary>
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public enum AdminTypeEnum
        {
            /// <summary>
            /// Enum NonAdmin for "NonAdmin"
            /// </summary>
            [EnumMember(Value = "NonAdmin")]
            NonAdmin = 1,

            /// <summary>
            /// Enum FullAdmin for "FullAdmin"
            /// </summary>
            [EnumMember(Value = "FullAdmin")]
            FullAdmin = 2,

            /// <summary>
            /// Enum WSMAdmin for "WSMAdmin"
            /// </summary>
            [EnumMember(Value = "WSMAdmin")]
            WSMAdmin = 3
        }


        /// <summary>
        /// Gets or Sets AdminType
        /// </summary>
        [DataMember(Name = "AdminType", EmitDefaultValue = false)]
        public AdminTypeEnum? AdminType { get; set; }

        /// <summary>
        /// Defines DialogRightsLevel
        /// </summary>
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public enum DialogRightsLevelEnum
        {
            /// <summary>
            /// Enum VESA for "VESA"
            /// </summary>
            [EnumMember(Value = "VESA")]
            VESA = 1,

            /// <summary>
            /// Enum VES for "VES"
            /// </summary>
            [EnumMember(Value = "VES")]
            VES = 2,

            /// <summary>
            /// Enum CabinetAdmin for "CabinetAdmin"
            /// </summary>
            [EnumMember(Value = "CabinetAdmin")]
            CabinetAdmin = 3
        }


        /// <summary>
        /// Gets or Sets DialogRightsLevel
        /// </summary>
        [DataMember(Name = "DialogRightsLevel", EmitDefaultValue = false)]
        public DialogRightsLevelEnum? DialogRightsLevel { get; set; }

        /// <summary>
        /// Defines EmailSendVia
        /// </summary>
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public enum EmailSendViaEnum
        {
            /// <summary>
            /// Enum UserSetting for "UserSetting"
            /// </summary>
            [EnumMember(Value = "UserSetting")]
            UserSetting = 1,

            /// <summary>
            /// Enum NetDocuments for "NetDocuments"
            /// </summary>
            [EnumMember(Value = "NetDocuments")]
            NetDocuments = 2,

            /// <summary>
            /// Enum EmailClient for "EmailClient"
            /// </summary>
            [EnumMember(Value = "EmailClient")]
            EmailClient = 3
        }


        /// <summary>
        /// Gets or Sets EmailSendVia
        /// </summary>
        [DataMember(Name = "EmailSendVia", EmitDefaultValue = false)]
        public EmailSendViaEnum? EmailSendVia { get; set; }

        /// <summary>
        /// Gets or Sets Name
        /// </summary>
        [DataMember(Name = "Name", EmitDefaultValue = false)]
        public string Name { get; set; }

        /// <summary>
        /// Gets or Sets RepositoryName
        /// </summary>
        [DataMember(Name = "RepositoryName", EmitDefaultValue = false)]
        public string RepositoryName { get; set; }

        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [DataMember(Name = "Guid", EmitDefaultValue = false)]
        public string Id { get; set; }

        /// <summary>
        /// Gets or Sets Description
        /// </summary>
        [DataMember(Name = "Description", EmitDefaultValue = false)]
        public string Description { get; set; }

        /// <summary>
        /// Gets or Sets Favorite
        /// </summary>
        [DataMember(Name = "Favorite", EmitDefaultValue = false)]
        public bool? Favorite { get; set; }

        /// <summary>
        /// Gets or Sets Options
        /// </summary>
        [DataMember(Name = "Options", EmitDefaultValue = false)]
        public int? Options { get; set; }

        /// <summary>
        /// Gets or Sets DefaultCabinet
        /// </summary>
        [DataMember(Name = "DefaultCabinet", EmitDefaultValue = false)]
        public bool? DefaultCabinet { get; set; }

        /// <summary>
        /// Gets or Sets WorkSpacePluralName
        /// </summary>
        [DataMember(Name = "WorkSpacePluralName", EmitDefaultValue = false)]
        public string WorkSpacePluralName { get; set; }

        /// <summary>
        /// Gets or Sets WorkspaceAttribute
        /// </summary>
        [DataMember(Name = "WorkspaceAttribute", EmitDefaultValue = false)]
        public int? WorkspaceAttribute { get; set; }

        /// <summary>
        /// Gets or Sets CustomAttributes
        /// </summary>
        [DataMember(Name = "CustomAttributes", EmitDefaultValue = false)]
        public List<int?> CustomAttributes { get; set; }

        /// <summary>
        /// Gets or Sets WorkspaceNameFormat
        /// </summary>
        [DataMember(Name = "WorkspaceNameFormat", EmitDefaultValue = false)]
        public string WorkspaceNameFormat { get; set; }

        /// <summary>
        /// Gets or Sets IsCollaborationSpaceEnabled
        /// </summary>
        [DataMember(Name = "IsCollaborationSpaceEnabled", EmitDefaultValue = false)]
        public bool? IsCollaborationSpaceEnabled { get; set; }

        /// <summary>
        /// Gets or Sets Logo
        /// </summary>
        [DataMember(Name = "Logo", EmitDefaultValue = false)]
        public string Logo { get; set; }

        /// <summary>
        /// Gets or Sets EnableDocumentLock
        /// </summary>
        [DataMember(Name = "EnableDocumentLock", EmitDefaultValue = false)]
        public bool? EnableDocumentLock { get; set; }

        /// <summary>
        /// Gets or Sets VersionScheme
        /// </summary>
        [DataMember(Name = "VersionScheme", EmitDefaultValue = false)]
        public string VersionScheme { get; set; }

        /// <summary>
        /// Gets or Sets CanCreateCollabSpaces
        /// </summary>
        [DataMember(Name = "CanCreateCollabSpaces", EmitDefaultValue = false)]
        public bool? CanCreateCollabSpaces { get; set; }

        /// <summary>
        /// Gets or Sets IsCreateNewShareSpacesRestricted
        /// </summary>
        [DataMember(Name = "IsCreateNewShareSpacesRestricted", EmitDefaultValue = false)]
        public bool? IsCreateNewShareSpacesRestricted { get; set; }

        /// <summary>
        /// Gets or Sets RemoveCabinetDefaultAccessToCollabSpaces
        /// </summary>
        [DataMember(Name = "RemoveCabinetDefaultAccessToCollabSpaces", EmitDefaultValue = false)]
        public bool? RemoveCabinetDefaultAccessToCollabSpaces { get; set; }

        /// <summary>
        /// Gets or Sets IsExternalHasAccessToWorkspaces
        /// </summary>
        [DataMember(Name = "IsExternalHasAccessToWorkspaces", EmitDefaultValue = false)]
        public bool? IsExternalHasAccessToWorkspaces { get; set; }

        /// <summary>
        /// Gets or Sets UseNdPreviewer
        /// </summary>
        [DataMember(Name = "UseNdPreviewer", EmitDefaultValue = false)]
        public bool? UseNdPreviewer { get; set; }

        /// <summary>
        /// Gets or Sets FolderTemplates
        /// </summary>
        [DataMember(Name = "FolderTemplates", EmitDefaultValue = false)]
        public List<FolderTemplateModel> FolderTemplates { get; set; }

        /// <summary>
        /// Gets or Sets IsOcrEnabled
        /// </summary>
        [DataMember(Name = "IsOcrEnabled", EmitDefaultValue = false)]
        public bool? IsOcrEnabled { get; set; }

        /// <summary>
        /// Gets or Sets IsOcrSet
        /// </summary>
        [DataMember(Name = "IsOcrSet", EmitDefaultValue = false)]
        public bool? IsOcrSet { get; set; }

        /// <summary>
        /// Gets or Sets IsNdClickRequired
        /// </summary>
        [DataMember(Name = "IsNdClickRequired", EmitDefaultValue = false)]
        public bool? IsNdClickRequired { get; set; }

        /// <summary>
        /// Gets or Sets AllowExternalUserToAccessHistory
        /// </summary>
        [DataMember(Name = "AllowExternalUserToAccessHistory", EmitDefaultValue = false)]
        public bool? AllowExternalUserToAccessHistory { get; set; }

        /// <summary>
        /// Gets or Sets LexisNexisEnabled
        /// </summary>
        [DataMember(Name = "LexisNexisEnabled", EmitDefaultValue = false)]
        public bool? LexisNexisEnabled { get; set; }
    }
}
