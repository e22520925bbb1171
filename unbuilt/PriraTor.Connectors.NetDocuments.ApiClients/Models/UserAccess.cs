using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    /// <summary>
    /// Specifies access rights to the document for individual users or user groups.
    /// </summary>
    [DataContract]
    public class UserAccess
    {
        /// <summary>
        /// Gets or Sets Type
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum TypeEnum
        {
            /// <summary>
            /// Enum User for value: User
            /// </summary>
            [EnumMember(Value = "User")]
            User = 1,
            /// <summary>
            /// Enum Group for value: Group
            /// </summary>
            [EnumMember(Value = "Group")]
            Group = 2        }
        /// <summary>
        /// Type of access right(User/Group)
        /// </summary>
        /// <value>Type of access right(User/Group)</value>
        [DataMember(Name="Type", EmitDefaultValue=false)]
        public TypeEnum? Type { get; set; }
        /// <summary>
        /// Gets or Sets Membership
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum MembershipEnum
        {
            /// <summary>
            /// Enum Internal for value: Internal
            /// </summary>
            [EnumMember(Value = "Internal")]
            Internal = 1,
            /// <summary>
            /// Enum External for value: External
            /// </summary>
            [EnumMember(Value = "External")]
            External = 2        }
        /// <summary>
        /// Internal or External user
        /// </summary>
        /// <value>Internal or External user</value>
        [DataMember(Name="Membership", EmitDefaultValue=false)]
        public MembershipEnum? Membership { get; set; }

        /// <summary>
        /// Unique user identifier
        /// </summary>
        /// <value>Unique user identifier</value>
        [DataMember(Name="UserGuid", EmitDefaultValue=false)]
        public string UserGuid { get; set; }

        /// <summary>
        /// User display name
        /// </summary>
        /// <value>User display name</value>
        [DataMember(Name="FullName", EmitDefaultValue=false)]
        public string FullName { get; set; }

        /// <summary>
        /// User email address
        /// </summary>
        /// <value>User email address</value>
        [DataMember(Name="Email", EmitDefaultValue=false)]
        public string Email { get; set; }

        /// <summary>
        /// Bit Flag of access rights
        /// </summary>
        /// <value>Bit Flag of access rights</value>
        [DataMember(Name="Rights", EmitDefaultValue=false)]
        public string Rights { get; set; }

        /// <summary>
        /// Granted access time
        /// </summary>
        /// <value>Granted access time</value>
        [DataMember(Name="AccessGranted", EmitDefaultValue=false)]
        public DateTime? AccessGranted { get; set; }

        /// <summary>
        /// Last accessed(view, create) time
        /// </summary>
        /// <value>Last accessed(view, create) time</value>
        [DataMember(Name="LastAccessed", EmitDefaultValue=false)]
        public DateTime? LastAccessed { get; set; }

        /// <summary>
        /// Bit flag for administer right
        /// </summary>
        /// <value>Bit flag for administer right</value>
        [DataMember(Name="Administer", EmitDefaultValue=false)]
        public bool? Administer { get; set; }

        /// <summary>
        /// Bit flag for share right
        /// </summary>
        /// <value>Bit flag for share right</value>
        [DataMember(Name="Share", EmitDefaultValue=false)]
        public bool? Share { get; set; }

        /// <summary>
        /// Bit flag for edit right
        /// </summary>
        /// <value>Bit flag for edit right</value>
        [DataMember(Name="Edit", EmitDefaultValue=false)]
        public bool? Edit { get; set; }

        /// <summary>
        /// Bit flag for view right
        /// </summary>
        /// <value>Bit flag for view right</value>
        [DataMember(Name="View", EmitDefaultValue=false)]
        public bool? View { get; set; }

        /// <summary>
        /// Bit flag for no specified right
        /// </summary>
        /// <value>Bit flag for no specified right</value>
        [DataMember(Name="None", EmitDefaultValue=false)]
        public bool? None { get; set; }
    }
}
