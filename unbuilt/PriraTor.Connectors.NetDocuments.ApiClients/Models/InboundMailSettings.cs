using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    /// <summary>
    /// Defines settings for digital mailroom service processing.
    /// </summary>
    [DataContract]
    public class InboundMailSettings
    {
        /// <summary>
        /// Gets or Sets DefaultNotification
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum DefaultNotificationEnum
        {
            /// <summary>
            /// Enum None for None
            /// </summary>
            [EnumMember(Value = "None")]
            None = 1,
            /// <summary>
            /// Enum OnFailure for OnFailure
            /// </summary>
            [EnumMember(Value = "OnFailure")]
            OnFailure = 2,
            /// <summary>
            /// Enum OnSuccess for OnSuccess
            /// </summary>
            [EnumMember(Value = "OnSuccess")]
            OnSuccess = 3,
            /// <summary>
            /// Enum Sender for Sender
            /// </summary>
            [EnumMember(Value = "Sender")]
            Sender = 4,
            /// <summary>
            /// Enum CabinetUsers for CabinetUsers
            /// </summary>
            [EnumMember(Value = "CabinetUsers")]
            CabinetUsers = 5,
            /// <summary>
            /// Enum ContainerUsers for ContainerUsers
            /// </summary>
            [EnumMember(Value = "ContainerUsers")]
            ContainerUsers = 6
        }

        /// <summary>
        /// Gets or Sets DefaultNotification
        /// </summary>
        [DataMember(Name = "DefaultNotification", EmitDefaultValue = false)]
        public DefaultNotificationEnum? DefaultNotification { get; set; }

        /// <summary>
        /// Gets or Sets Users
        /// </summary>
        [DataMember(Name = "Users", EmitDefaultValue = false)]
        public List<string> Users { get; set; }

        /// <summary>
        /// Gets or Sets ContainerNotification
        /// </summary>
        [DataMember(Name = "ContainerNotification", EmitDefaultValue = false)]
        public List<ContainerNotificationPair> ContainerNotification { get; set; }

        /// <summary>
        /// Gets or Sets ContainerUsers
        /// </summary>
        [DataMember(Name = "ContainerUsers", EmitDefaultValue = false)]
        public List<ContainerUsersPair> ContainerUsers { get; set; }
    }
}
