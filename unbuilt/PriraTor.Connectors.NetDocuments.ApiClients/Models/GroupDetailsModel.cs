using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    /// <summary>
    /// Group class
    /// </summary>
    [DataContract]
    public class GroupDetailsModel
    {
        /// <summary>
        /// Gets or Sets Options
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum OptionsEnum
        {
            /// <summary>
            /// Enum None for None
            /// </summary>
            [EnumMember(Value = "None")]
            None = 1,
            /// <summary>
            /// Enum SendWelcomeEmail for SendWelcomeEmail
            /// </summary>
            [EnumMember(Value = "SendWelcomeEmail")]
            SendWelcomeEmail = 2
        }

        /// <summary>
        /// Gets or Sets Options
        /// </summary>
        [DataMember(Name = "Options", EmitDefaultValue = false)]
        public OptionsEnum? Options { get; set; }

        /// <summary>
        /// Gets or Sets Group
        /// </summary>
        [DataMember(Name = "Group", EmitDefaultValue = false)]
        public GroupInfo Group { get; set; }

        /// <summary>
        /// Gets or Sets Members
        /// </summary>
        [DataMember(Name = "Members", EmitDefaultValue = false)]
        public List<UserInfo> Members { get; set; }

        /// <summary>
        /// Gets or Sets HideMembers
        /// </summary>
        [DataMember(Name = "HideMembers", EmitDefaultValue = false)]
        public bool? HideMembers { get; set; }

        /// <summary>
        /// Gets or Sets HideInUserGroupsList
        /// </summary>
        [DataMember(Name = "HideInUserGroupsList", EmitDefaultValue = false)]
        public bool? HideInUserGroupsList { get; set; }

        /// <summary>
        /// Gets or Sets AllowedToManageDevices
        /// </summary>
        [DataMember(Name = "AllowedToManageDevices", EmitDefaultValue = false)]
        public bool? AllowedToManageDevices { get; set; }

        /// <summary>
        /// Gets or Sets AllowedToCreateCabinetes
        /// </summary>
        [DataMember(Name = "AllowedToCreateCabinetes", EmitDefaultValue = false)]
        public bool? AllowedToCreateCabinetes { get; set; }

        /// <summary>
        /// Gets or Sets AllowedToUploadLookUpTables
        /// </summary>
        [DataMember(Name = "AllowedToUploadLookUpTables", EmitDefaultValue = false)]
        public bool? AllowedToUploadLookUpTables { get; set; }

        /// <summary>
        /// Gets or Sets AllowedToManageWSM
        /// </summary>
        [DataMember(Name = "AllowedToManageWSM", EmitDefaultValue = false)]
        public bool? AllowedToManageWSM { get; set; }

        /// <summary>
        /// Gets or Sets Cabinet
        /// </summary>
        [DataMember(Name = "Cabinet", EmitDefaultValue = false)]
        public string Cabinet { get; set; }

        /// <summary>
        /// Gets or Sets HideFromExternal
        /// </summary>
        [DataMember(Name = "HideFromExternal", EmitDefaultValue = false)]
        public bool? HideFromExternal { get; set; }
    }
}
