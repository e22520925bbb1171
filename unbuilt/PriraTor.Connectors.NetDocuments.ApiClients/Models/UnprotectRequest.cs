using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    /// <summary>
    /// Status is written as its EnumMember string, and its members start at 1. Expired and
    /// Completed have private setters, so only deserialisation fills them; calling code cannot set
    /// them. AdminIds and Approvals are nullable lists, and a null list is omitted from the JSON.
    /// </summary>
    [DataContract]
    public class UnprotectRequest
    {
        /// <summary>
        /// Gets or Sets Status
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum StatusEnum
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
        /// Current Status of Request
        /// </summary>
        /// <value>Current Status of Request</value>
        [DataMember(Name="Status", EmitDefaultValue=false)]
        public StatusEnum? Status { get; set; }

        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [DataMember(Name="Id", EmitDefaultValue=false)]
        public string Id { get; set; }

        /// <summary>
        /// Gets or Sets CabId
        /// </summary>
        [DataMember(Name="CabId", EmitDefaultValue=false)]
        public string CabId { get; set; }

        /// <summary>
        /// Gets or Sets RequestorId
        /// </summary>
        [DataMember(Name="RequestorId", EmitDefaultValue=false)]
        public string RequestorId { get; set; }

        /// <summary>
        /// Gets or Sets RequestorName
        /// </summary>
        [DataMember(Name="RequestorName", EmitDefaultValue=false)]
        public string RequestorName { get; set; }

        /// <summary>
        /// Gets or Sets RequestUtcTime
        /// </summary>
        [DataMember(Name="RequestUtcTime", EmitDefaultValue=false)]
        public DateTime? RequestUtcTime { get; set; }

        /// <summary>
        /// Gets or Sets Expired
        /// </summary>
        [DataMember(Name="Expired", EmitDefaultValue=false)]
        public bool? Expired { get; private set; }

        /// <summary>
        /// Gets or Sets Completed
        /// </summary>
        [DataMember(Name="Completed", EmitDefaultValue=false)]
        public bool? Completed { get; private set; }

        /// <summary>
        /// Gets or Sets AdminIds
        /// </summary>
        [DataMember(Name="AdminIds", EmitDefaultValue=false)]
        public List<string> AdminIds { get; set; }

        /// <summary>
        /// Gets or Sets Approvals
        /// </summary>
        [DataMember(Name="Approvals", EmitDefaultValue=false)]
        public List<AdminResponse> Approvals { get; set; }
    }
}
