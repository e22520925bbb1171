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
    /// Defines DataClassificationInfo
    /// </summary>
    [DataContract]
    public class DataClassificationInfo 
    {
        /// <summary>
        /// Gets or Sets ResolutionSource
        /// </summary>
        [DataMember(Name="ResolutionSource", EmitDefaultValue=false)]
        public ResolutionSourceEnum? ResolutionSource { get; set; }

        /// <summary>
        /// Gets or Sets DataClassificationReference
        /// </summary>
        [DataMember(Name="DataClassificationReference", EmitDefaultValue=false)]
        public DataClassificationReference DataClassificationReference { get; set; }

        /// <summary>
        /// Gets or Sets DataClassification
        /// </summary>
        [DataMember(Name="DataClassification", EmitDefaultValue=false)]
        public DataClassification DataClassification { get; set; }

        /// <summary>
        /// Gets or Sets Comment
        /// </summary>
        [DataMember(Name="Comment", EmitDefaultValue=false)]
        public string Comment { get; set; }

        /// <summary>
        /// Gets or Sets SchemaVersion
        /// </summary>
        [DataMember(Name="SchemaVersion", EmitDefaultValue=false)]
        public int? SchemaVersion { get; set; }

        /// <summary>
        /// Defines ResolutionSourceEnum
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum ResolutionSourceEnum
        {
            /// <summary>
            /// Unknown is a value the service sends explicitly; it differs from a null
            /// ResolutionSource, which means the field was absent from the JSON.
            /// </summary>
            [EnumMember(Value = "Unknown")]
            Unknown = 1,
            [EnumMember(Value = "Document")]
            Document = 2,
            [EnumMember(Value = "LookupTable")]
            LookupTable = 3,
            /// <summary>
            /// A ResolutionSource string not listed here makes StringEnumConverter throw and fails
            /// the whole DataClassificationInfo read.
            /// </summary>
            [EnumMember(Value = "CabinetDefault")]
            CabinetDefault = 4
        }

    }

}
