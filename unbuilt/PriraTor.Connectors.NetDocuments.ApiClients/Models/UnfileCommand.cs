using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    /// <summary>
    /// CommandType is serialised as its EnumMember string, such as "Unfile", not as its number. The
    /// enum values start at 1, so default(CommandTypeEnum), which is 0, has no named member.
    /// Leaving the property null omits it from the JSON.
    /// </summary>
    [DataContract]
    public class UnfileCommand
    { 
        /// <summary>
        /// Gets or Sets CommandType
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum CommandTypeEnum
        {
            /// <summary>
            /// Enum NoOp for value: NoOp
            /// </summary>
            [EnumMember(Value = "NoOp")]
            NoOp = 1,
            /// <summary>
            /// Enum File for value: File
            /// </summary>
            [EnumMember(Value = "File")]
            File = 2,
            /// <summary>
            /// Enum Unfile for value: Unfile
            /// </summary>
            [EnumMember(Value = "Unfile")]
            Unfile = 3,
            /// <summary>
            /// Enum Move for value: Move
            /// </summary>
            [EnumMember(Value = "Move")]
            Move = 4,
            /// <summary>
            /// Enum Copy for value: Copy
            /// </summary>
            [EnumMember(Value = "Copy")]
            Copy = 5,
            /// <summary>
            /// Enum ReKeyAttribute for value: ReKeyAttribute
            /// </summary>
            [EnumMember(Value = "ReKeyAttribute")]
            ReKeyAttribute = 6,
            /// <summary>
            /// Enum MigrateLookupTablesFromSQLToCouchbase for value: MigrateLookupTablesFromSQLToCouchbase
            /// </summary>
            [EnumMember(Value = "MigrateLookupTablesFromSQLToCouchbase")]
            MigrateLookupTablesFromSQLToCouchbase = 7,
            /// <summary>
            /// Enum ModifyHomePageLayout for value: ModifyHomePageLayout
            /// </summary>
            [EnumMember(Value = "ModifyHomePageLayout")]
            ModifyHomePageLayout = 8,
            /// <summary>
            /// Enum Delete for value: Delete
            /// </summary>
            [EnumMember(Value = "Delete")]
            Delete = 9        }
        /// <summary>
        /// Gets or Sets CommandType
        /// </summary>
        [DataMember(Name="CommandType", EmitDefaultValue=false)]
        public CommandTypeEnum? CommandType { get; set; }

        /// <summary>
        /// Gets or Sets Container
        /// </summary>
        [DataMember(Name="Container", EmitDefaultValue=false)]
        public string Container { get; set; }

        /// <summary>
        /// Gets or Sets Envelopes
        /// </summary>
        [DataMember(Name="Envelopes", EmitDefaultValue=false)]
        public List<string> Envelopes { get; set; }

        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [DataMember(Name="Id", EmitDefaultValue=false)]
        public string Id { get; set; }
    }
}
