/*
 * Pairs a container identifier string with a FlagEnum value as a data contract whose DataMember
 * names become the JSON keys. Null members are omitted on write, and Flag goes over the wire as
 * its EnumMember string through StringEnumConverter.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
using System.Dynamic;
using Microsoft.Extensions.Logging;
using NetDocuments.Services.Http;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    /// <summary>
    /// Defines ContainerNotificationPair
    /// </summary>
    [DataContract]
    public class ContainerNotificationPair 
    {
        /// <summary>
        /// Gets or Sets Flag
        /// </summary>
        [DataMember(Name="Flag", EmitDefaultValue=false)]
        public FlagEnum? Flag { get; set; }

        /// <summary>
        /// Gets or Sets Container
        /// </summary>
        [DataMember(Name="Container", EmitDefaultValue=false)]
        public string Container { get; set; }

        /// <summary>
        /// Defines FlagEnum
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum FlagEnum
        {
            /// <summary>
            /// Values start at 1, so a missing Flag stays null on the nullable property. An
            /// unlisted string makes reading fail in StringEnumConverter.
            /// </summary>
            [EnumMember(Value = "None")]
            None = 1,
            [EnumMember(Value = "OnFailure")]
            OnFailure = 2,
            [EnumMember(Value = "OnSuccess")]
            OnSuccess = 3,
            [EnumMember(Value = "Sender")]
            Sender = 4,
            [EnumMember(Value = "CabinetUsers")]
            CabinetUsers = 5,
            [EnumMember(Value = "ContainerUsers")]
            ContainerUsers = 6
        }

    }

}
