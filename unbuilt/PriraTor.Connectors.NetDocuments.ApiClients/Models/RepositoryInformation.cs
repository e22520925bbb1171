using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    /// <summary>
    /// A repository as the user sees it: products, admin and user type, and cabinets.
    /// </summary>
    [DataContract]
    public class RepositoryInformation
    {

        /// <summary>
        /// Gets or Sets PlatformProducts
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum PlatformProductsEnum
        {
            /// <summary>
            /// Enum DocumentManagementEnum for DocumentManagement
            /// </summary>
            [EnumMember(Value = "DocumentManagement")]
            DocumentManagement = 1,

            /// <summary>
            /// Enum EmailManagementEnum for EmailManagement
            /// </summary>
            [EnumMember(Value = "EmailManagement")]
            EmailManagement = 2,
            /// <summary>
            /// Enum CollaborationEnum for Collaboration
            /// </summary>
            [EnumMember(Value = "Collaboration")]
            Collaboration = 3,

            /// <summary>
            /// Enum GovernanceEnum for Governance
            /// </summary>
            [EnumMember(Value = "Governance")]
            Governance = 4,
            /// <summary>
            /// Enum NoneEnum for None
            /// </summary>
            [EnumMember(Value = "None")]
            None = 5
        }

        /// <summary>
        /// A single nullable value, so only one product can be held even though the name is plural.
        /// </summary>
        [DataMember(Name="PlatformProducts", EmitDefaultValue=false)]
        public PlatformProductsEnum? PlatformProducts{ get; set; }

        /// <summary>
        /// Gets or Sets AdminType
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum AdminTypeEnum
        {
            /// <summary>
            /// Enum NonAdminEnum for NonAdmin
            /// </summary>
            [EnumMember(Value = "NonAdmin")]
            NonAdmin = 1,

            /// <summary>
            /// Enum FullAdminEnum for FullAdmin
            /// </summary>
            [EnumMember(Value = "FullAdmin")]
            FullAdmin = 2,
            /// <summary>
            /// Enum LookupAdminEnum for LookupAdmin
            /// </summary>
            [EnumMember(Value = "LookupAdmin")]
            LookupAdmin = 3,

            /// <summary>
            /// Enum MembershipAdminEnum for MembershipAdmin
            /// </summary>
            [EnumMember(Value = "MembershipAdmin")]
            MembershipAdmin = 4,
            /// <summary>
            /// Enum CabCreateAdminEnum for CabCreateAdmin
            /// </summary>
            [EnumMember(Value = "CabCreateAdmin")]
            CabCreateAdmin = 5,

            /// <summary>
            /// Enum DeviceAdminEnum for DeviceAdmin
            /// </summary>
            [EnumMember(Value = "DeviceAdmin")]
            DeviceAdmin = 6,
            /// <summary>
            /// Enum WSMAdminEnum for WSMAdmin
            /// </summary>
            [EnumMember(Value = "WSMAdmin")]
            WSMAdmin = 7
        }

        /// <summary>
        /// Omitted from the JSON when null.
        /// </summary>
        [DataMember(Name="AdminType", EmitDefaultValue=false)]
        public AdminTypeEnum? AdminType{ get; set; }

        /// <summary>
        /// Gets or Sets UserType
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum UserTypeEnum
        {
            /// <summary>
            /// Enum InternalEnum for Internal
            /// </summary>
            [EnumMember(Value = "Internal")]
            Internal = 1,

            /// <summary>
            /// Enum FullAdminEnum for FullAdmin
            /// </summary>
            [EnumMember(Value = "FullAdmin")]
            FullAdmin = 2,
            /// <summary>
            /// Enum ExternalEnum for External
            /// </summary>
            [EnumMember(Value = "External")]
            External = 3,

            /// <summary>
            /// Enum MemberAdminEnum for MemberAdmin
            /// </summary>
            [EnumMember(Value = "MemberAdmin")]
            MemberAdmin = 4,
            /// <summary>
            /// Enum DeactivatedMemberEnum for DeactivatedMember
            /// </summary>
            [EnumMember(Value = "DeactivatedMember")]
            DeactivatedMember = 5
        }

        /// <summary>
        /// Enum members start at 1, so leave the value null rather than casting 0.
        /// </summary>
        [DataMember(Name="UserType", EmitDefaultValue=false)]
        public UserTypeEnum? UserType{ get; set; }

        [DataMember(Name="Name", EmitDefaultValue=false)]
        public string Name{ get; set; }

        /// <summary>
        /// The wire name "Guid" maps to the property Id; renaming either side breaks binding.
        /// </summary>
        [DataMember(Name="Guid", EmitDefaultValue=false)]
        public string Id{ get; set; }

        /// <summary>
        /// Kept as raw ints, unlike RepositorySettings, which types Options and Options2 as enums.
        /// </summary>
        [DataMember(Name="Options", EmitDefaultValue=false)]
        public int? Options{ get; set; }

        [DataMember(Name="Options2", EmitDefaultValue=false)]
        public int? Options2{ get; set; }

        [DataMember(Name="Logo", EmitDefaultValue=false)]
        public string Logo{ get; set; }

        [DataMember(Name="Cabinets", EmitDefaultValue=false)]
        public List<CabinetInformation> Cabinets{ get; set; }

        [DataMember(Name="CustomAttributes", EmitDefaultValue=false)]
        public List<CustomAttributeDefinition> CustomAttributes{ get; set; }

        /// <summary>
        /// All three flags are nullable, so absent is kept separate from false.
        /// </summary>
        [DataMember(Name="BlockchainIntegration", EmitDefaultValue=false)]
        public bool? BlockchainIntegration{ get; set; }

        [DataMember(Name="HideContentAnalysis", EmitDefaultValue=false)]
        public bool? HideContentAnalysis{ get; set; }

        [DataMember(Name="RemoveNDBrandingFromEmails", EmitDefaultValue=false)]
        public bool? RemoveNDBrandingFromEmails{ get; set; }

        
    }
}
