/*
 * Describes a repository's membership: one permission value, internal and external member lists
 * with their maximum counts, and for each of three administrative capabilities a Guid and Name
 * string pair. Every member is nullable and omitted when null, so a partly filled object
 * serializes only the fields that were set.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    [DataContract]
    public class RepositoryUsersInfo
    {

        /// <summary>
        /// Gets or Sets Permissions
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum PermissionsEnum
        {
            /// <summary>
            /// Enum NoneEnum for None
            /// </summary>
            [EnumMember(Value = "None")]
            None = 1,

            /// <summary>
            /// Enum AllowCabAdminToAddExternalGroupEnum for AllowCabAdminToAddExternalGroup
            /// </summary>
            [EnumMember(Value = "AllowCabAdminToAddExternalGroup")]
            AllowCabAdminToAddExternalGroup = 2,
            /// <summary>
            /// Enum AllowCabAdminToDisableCabinetEnum for AllowCabAdminToDisableCabinet
            /// </summary>
            [EnumMember(Value = "AllowCabAdminToDisableCabinet")]
            AllowCabAdminToDisableCabinet = 3
        }

        /// <summary>
        /// A single nullable enum, not a set of flags; StringEnumConverter writes its EnumMember
        /// text, and because None is 1, a None value is sent as "None" rather than dropped as null
        /// would be.
        /// </summary>
        [DataMember(Name="Permissions", EmitDefaultValue=false)]
        public PermissionsEnum? Permissions{ get; set; }

        [DataMember(Name="InternalMembers", EmitDefaultValue=false)]
        public List<UserInfo> InternalMembers{ get; set; }

        [DataMember(Name="ExternalMembers", EmitDefaultValue=false)]
        public List<UserInfo> ExternalMembers{ get; set; }

        [DataMember(Name="MaxExternalMembers", EmitDefaultValue=false)]
        public int? MaxExternalMembers{ get; set; }

        [DataMember(Name="MaxInternalMembers", EmitDefaultValue=false)]
        public int? MaxInternalMembers{ get; set; }

        /// <summary>
        /// The Guid and Name members here come in pairs per capability, but each is set on its own
        /// and nothing keeps a pair in step. The DataMember Name values, spellings included, are
        /// the JSON keys, so editing them changes the keys written and read.
        /// </summary>
        [DataMember(Name="AllowedToManageDevicesGuid", EmitDefaultValue=false)]
        public string AllowedToManageDevicesGuid{ get; set; }

        [DataMember(Name="AllowedToManageDevicesName", EmitDefaultValue=false)]
        public string AllowedToManageDevicesName{ get; set; }

        [DataMember(Name="AllowedToCreateCabinetesGuid", EmitDefaultValue=false)]
        public string AllowedToCreateCabinetesGuid{ get; set; }

        [DataMember(Name="AllowedToCreateCabinetesName", EmitDefaultValue=false)]
        public string AllowedToCreateCabinetesName{ get; set; }

        [DataMember(Name="AllowedToUploadLookUpTablesGuid", EmitDefaultValue=false)]
        public string AllowedToUploadLookUpTablesGuid{ get; set; }

        [DataMember(Name="AllowedToUploadLookUpTablesName", EmitDefaultValue=false)]
        public string AllowedToUploadLookUpTablesName{ get; set; }

        /// <summary>
        /// False is still written, because only null is the default value of bool?.
        /// </summary>
        [DataMember(Name="IsConsolidatedMembershipCount", EmitDefaultValue=false)]
        public bool? IsConsolidatedMembershipCount{ get; set; }

        
    }
}
