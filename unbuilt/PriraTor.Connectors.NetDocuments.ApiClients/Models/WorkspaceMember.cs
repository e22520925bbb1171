using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    /// <summary>
    /// WorkspaceMember
    /// </summary>
    [DataContract]
    public class WorkspaceMember
    {
        /// <summary>
        /// The workspace member type.
        /// </summary>
        /// <value>The workspace member type.</value>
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
            Group = 2,
        }


        /// <summary>
        /// The workspace member type.
        /// </summary>
        /// <value>The workspace member type.</value>
        [DataMember(Name = "type", EmitDefaultValue = false)]
        public TypeEnum? Type { get; set; }


        /// <summary>
        /// The workspace member membership level.
        /// </summary>
        /// <value>The workspace member membership level.</value>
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
            External = 2,
        }


        /// <summary>
        /// The workspace member membership level.
        /// </summary>
        /// <value>The workspace member membership level.</value>
        [DataMember(Name = "membership", EmitDefaultValue = false)]
        public MembershipEnum? Membership { get; set; }


        /// <summary>
        /// The workspace member&#39;s ID.
        /// </summary>
        [DataMember(Name = "id", EmitDefaultValue = false)]
        public string Id { get; set; }


        /// <summary>
        /// The workspace member&#39;s name.
        /// </summary>
        [DataMember(Name = "name", EmitDefaultValue = false)]
        public string Name { get; set; }


        /// <summary>
        /// The workspace member&#39;s permissions.
        /// </summary>
        [DataMember(Name = "rights", EmitDefaultValue = false)]
        public string Rights { get; set; }
    }
}
