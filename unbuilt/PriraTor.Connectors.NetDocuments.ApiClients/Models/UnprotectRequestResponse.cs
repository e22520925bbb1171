using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    /// <summary>
    /// Holds response data to update user\\\&#39;s unprotect request status
    /// </summary>
    [DataContract]
    public class UnprotectRequestResponse
    {
        /// <summary>
        /// Gets or Sets UserStatus
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum UserStatusEnum
        {
            /// <summary>
            /// Enum InvalidRequest for value: InvalidRequest
            /// </summary>
            [EnumMember(Value = "InvalidRequest")]
            InvalidRequest = 1,
            /// <summary>
            /// Enum NotStarted for value: NotStarted
            /// </summary>
            [EnumMember(Value = "NotStarted")]
            NotStarted = 2,
            /// <summary>
            /// Enum Requested for value: Requested
            /// </summary>
            [EnumMember(Value = "Requested")]
            Requested = 3,
            /// <summary>
            /// Enum UserHasRequested for value: UserHasRequested
            /// </summary>
            [EnumMember(Value = "UserHasRequested")]
            UserHasRequested = 4,
            /// <summary>
            /// Enum ApprovePending for value: ApprovePending
            /// </summary>
            [EnumMember(Value = "ApprovePending")]
            ApprovePending = 5,
            /// <summary>
            /// Enum UserHasApproved for value: UserHasApproved
            /// </summary>
            [EnumMember(Value = "UserHasApproved")]
            UserHasApproved = 6,
            /// <summary>
            /// Enum Rejected for value: Rejected
            /// </summary>
            [EnumMember(Value = "Rejected")]
            Rejected = 7,
            /// <summary>
            /// Enum Unprotected for value: Unprotected
            /// </summary>
            [EnumMember(Value = "Unprotected")]
            Unprotected = 8,
            /// <summary>
            /// Enum Expired for value: Expired
            /// </summary>
            [EnumMember(Value = "Expired")]
            Expired = 9,
            /// <summary>
            /// Enum UserIsNotParticipant for value: UserIsNotParticipant
            /// </summary>
            [EnumMember(Value = "UserIsNotParticipant")]
            UserIsNotParticipant = 10        }
        /// <summary>
        /// User\\\&#39;s new status based on request
        /// </summary>
        /// <value>User\\\&#39;s new status based on request</value>
        [DataMember(Name="UserStatus", EmitDefaultValue=false)]
        public UserStatusEnum? UserStatus { get; set; }

        /// <summary>
        /// Response message for user
        /// </summary>
        /// <value>Response message for user</value>
        [DataMember(Name="ResponseMessage", EmitDefaultValue=false)]
        public string ResponseMessage { get; set; }

        /// <summary>
        /// Response message title for user
        /// </summary>
        /// <value>Response message title for user</value>
        [DataMember(Name="ResponseTitle", EmitDefaultValue=false)]
        public string ResponseTitle { get; set; }

        /// <summary>
        /// Bit mask of cabinet specific options
        /// </summary>
        /// <value>Bit mask of cabinet specific options</value>
        [DataMember(Name="CabinetOptions", EmitDefaultValue=false)]
        public int? CabinetOptions { get; set; }
    }
}
