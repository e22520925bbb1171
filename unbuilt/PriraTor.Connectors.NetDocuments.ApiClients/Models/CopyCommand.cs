/*
 * Carries a single command request: a CommandType, the SourceItems it applies to, a Destination
 * string, three optional switches and an Id, each mapped to a JSON key by its DataMember name. Any
 * property left null, including each bool? switch, is dropped from the output because
 * EmitDefaultValue is false. An explicit false is still written, so leaving a switch unset differs
 * on the wire from setting it to false. CommandType travels as its EnumMember string through
 * StringEnumConverter.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Collections.Generic;
using System.Runtime;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
using System.Dynamic;
using System.IO;
using Microsoft.Extensions.Logging;
using NetDocuments.Services.Http;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    /// <summary>
    /// Defines CopyCommand
    /// </summary>
    [DataContract]
    public class CopyCommand 
    {
        /// <summary>
        /// Gets or Sets CommandType
        /// </summary>
        [DataMember(Name="CommandType", EmitDefaultValue=false)]
        public CommandTypeEnum? CommandType { get; set; }

        /// <summary>
        /// Gets or Sets SourceItems
        /// </summary>
        [DataMember(Name="SourceItems", EmitDefaultValue=false)]
        public List<SourceItem> SourceItems { get; set; }

        /// <summary>
        /// Gets or Sets Destination
        /// </summary>
        [DataMember(Name="Destination", EmitDefaultValue=false)]
        public string Destination { get; set; }

        /// <summary>
        /// Gets or Sets CopyAllVersions
        /// </summary>
        [DataMember(Name="CopyAllVersions", EmitDefaultValue=false)]
        public bool? CopyAllVersions { get; set; }

        /// <summary>
        /// Gets or Sets AddToRecent
        /// </summary>
        [DataMember(Name="AddToRecent", EmitDefaultValue=false)]
        public bool? AddToRecent { get; set; }

        /// <summary>
        /// Gets or Sets PreserveAclStatus
        /// </summary>
        [DataMember(Name="PreserveAclStatus", EmitDefaultValue=false)]
        public bool? PreserveAclStatus { get; set; }

        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [DataMember(Name="Id", EmitDefaultValue=false)]
        public string Id { get; set; }

        /// <summary>
        /// Defines CommandTypeEnum
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum CommandTypeEnum
        {
            /// <summary>
            /// Numbering starts at 1, and the JSON text is the EnumMember Value, so only those
            /// strings, not the numbers, reach the wire.
            /// </summary>
            [EnumMember(Value = "NoOp")]
            NoOp = 1,
            [EnumMember(Value = "File")]
            File = 2,
            [EnumMember(Value = "Unfile")]
            Unfile = 3,
            [EnumMember(Value = "Move")]
            Move = 4,
            [EnumMember(Value = "Copy")]
            Copy = 5,
            [EnumMember(Value = "ReKeyAttribute")]
            ReKeyAttribute = 6,
            [EnumMember(Value = "MigrateLookupTablesFromSQLToCouchbase")]
            MigrateLookupTablesFromSQLToCouchbase = 7,
            [EnumMember(Value = "ModifyHomePageLayout")]
            ModifyHomePageLayout = 8,
            /// <summary>
            /// Delete takes 9, after the others. A member added later needs its own EnumMember
            /// Value, or StringEnumConverter falls back to the member name.
            /// </summary>
            [EnumMember(Value = "Delete")]
            Delete = 9
        }

    }

}
