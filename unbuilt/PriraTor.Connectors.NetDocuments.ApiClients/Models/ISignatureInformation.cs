using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    /// <summary>
    /// Information about signature
    /// </summary>
    [DataContract]
    public class ISignatureInformation
    {
        /// <summary>
        /// Signature type
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum TypeEnum
        {
            /// <summary>
            /// Enum Unknown for "Unknown" type
            /// </summary>
            [EnumMember(Value = "Unknown")]
            Unknown = 1,
            /// <summary>
            /// Enum NetDocuments for "NetDocuments" type
            /// </summary>
            [EnumMember(Value = "NetDocuments")]
            NetDocuments = 2,
            /// <summary>
            /// Enum PKCS7 for "PKCS7" type
            /// </summary>
            [EnumMember(Value = "PKCS7")]
            PKCS7 = 3
        }

        /// <summary>
        /// Signature type
        /// </summary>
        [DataMember(Name = "Type", EmitDefaultValue = false)]
        public TypeEnum? Type { get; set; }

        /// <summary>
        /// Signature envelope url
        /// </summary>
        [DataMember(Name = "EnvelopeUrl", EmitDefaultValue = false)]
        public string EnvelopeUrl { get; set; }
    }
}
