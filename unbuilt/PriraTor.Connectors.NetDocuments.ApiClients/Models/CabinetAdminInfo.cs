using Newtonsoft.Json;

using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    [DataContract]
    public class CabinetAdminInfo
    {
        /// <summary>
        /// Defines CabinetAdminType
        /// </summary>
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public enum CabinetAdminTypeEnum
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
        /// Gets or Sets CabinetAdminType
        /// </summary>
        [DataMember(Name = "CabinetAdminType", EmitDefaultValue = false)]
        public CabinetAdminTypeEnum? CabinetAdminType { get; set; }

        /// <summary>
        /// Defines RepositoryAdminType
        /// </summary>
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public enum RepositoryAdminTypeEnum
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
            /// Enum LookupAdmin for "LookupAdmin"
            /// </summary>
            [EnumMember(Value = "LookupAdmin")]
            LookupAdmin = 3,

            /// <summary>
            /// Enum MembershipAdmin for "MembershipAdmin"
            /// </summary>
            [EnumMember(Value = "MembershipAdmin")]
            MembershipAdmin = 4,

            /// <summary>
            /// Enum CabCreateAdmin for "CabCreateAdmin"
            /// </summary>
            [EnumMember(Value = "CabCreateAdmin")]
            CabCreateAdmin = 5,

            /// <summary>
            /// Enum DeviceAdmin for "DeviceAdmin"
            /// </summary>
            [EnumMember(Value = "DeviceAdmin")]
            DeviceAdmin = 6,

            /// <summary>
            /// Enum WSMAdmin for "WSMAdmin"
            /// </summary>
            [EnumMember(Value = "WSMAdmin")]
            WSMAdmin = 7
        }


        /// <summary>
        /// Gets or Sets RepositoryAdminType
        /// </summary>
        [DataMember(Name = "RepositoryAdminType", EmitDefaultValue = false)]
        public RepositoryAdminTypeEnum? RepositoryAdminType { get; set; }

        /// <summary>
        /// Gets or Sets WsAttrType
        /// </summary>
        [DataMember(Name = "WsAttrType", EmitDefaultValue = false)]
        public WsAttrTypeEnum? WsAttrType { get; set; }


        /// <summary>
        /// Defines UnprotectUserStatus
        /// </summary>
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public enum UnprotectUserStatusEnum
        {
            /// <summary>
            /// Enum InvalidRequest for "InvalidRequest"
            /// </summary>
            [EnumMember(Value = "InvalidRequest")]
            InvalidRequest = 1,

            /// <summary>
            /// Enum NotStarted for "NotStarted"
            /// </summary>
            [EnumMember(Value = "NotStarted")]
            NotStarted = 2,

            /// <summary>
            /// Enum Requested for "Requested"
            /// </summary>
            [EnumMember(Value = "Requested")]
            Requested = 3,

            /// <summary>
            /// Enum UserHasRequested for "UserHasRequested"
            /// </summary>
            [EnumMember(Value = "UserHasRequested")]
            UserHasRequested = 4,

            /// <summary>
            /// Enum ApprovePending for "ApprovePending"
            /// </summary>
            [EnumMember(Value = "ApprovePending")]
            ApprovePending = 5,

            /// <summary>
            /// Enum UserHasApproved for "UserHasApproved"
            /// </summary>
            [EnumMember(Value = "UserHasApproved")]
            UserHasApproved = 6,

            /// <summary>
            /// Enum Rejected for "Rejected"
            /// </summary>
            [EnumMember(Value = "Rejected")]
            Rejected = 7,

            /// <summary>
            /// Enum Unprotected for "Unprotected"
            /// </summary>
            [EnumMember(Value = "Unprotected")]
            Unprotected = 8,

            /// <summary>
            /// Enum Expired for "Expired"
            /// </summary>
            [EnumMember(Value = "Expired")]
            Expired = 9,

            /// <summary>
            /// Enum UserIsNotParticipant for "UserIsNotParticipant"
            /// </summary>
            [EnumMember(Value = "UserIsNotParticipant")]
            UserIsNotParticipant = 10
        }


        /// <summary>
        /// Gets or Sets UnprotectUserStatus
        /// </summary>
        [DataMember(Name = "UnprotectUserStatus", EmitDefaultValue = false)]
        public UnprotectUserStatusEnum? UnprotectUserStatus { get; set; }

        /// <summary>
        /// Defines WsAttrType
        /// </summary>
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public enum WsAttrTypeEnum
        {
            /// <summary>
            /// Enum None for "None"
            /// </summary>
            [EnumMember(Value = "None")]
            None = 1,

            /// <summary>
            /// Enum Parent for "Parent"
            /// </summary>
            [EnumMember(Value = "Parent")]
            Parent = 2,

            /// <summary>
            /// Enum ParentChild for "ParentChild"
            /// </summary>
            [EnumMember(Value = "ParentChild")]
            ParentChild = 3
        }

        /// <summary>
        /// Gets or Sets Guid
        /// </summary>
        [DataMember(Name = "Guid", EmitDefaultValue = false)]
        public string Guid { get; set; }

        /// <summary>
        /// Gets or Sets Name
        /// </summary>
        [DataMember(Name = "Name", EmitDefaultValue = false)]
        public string Name { get; set; }

        /// <summary>
        /// Gets or Sets AdminIds
        /// </summary>
        [DataMember(Name = "AdminIds", EmitDefaultValue = false)]
        public List<string> AdminIds { get; set; }

        /// <summary>
        /// Gets or Sets UnprotectRequest
        /// </summary>
        [DataMember(Name = "UnprotectRequest", EmitDefaultValue = false)]
        public UnprotectRequest UnprotectRequest { get; set; }
    }
}
