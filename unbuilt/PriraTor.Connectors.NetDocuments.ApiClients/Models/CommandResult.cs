using Newtonsoft.Json;

using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    /// <summary>
    /// Outcome of one command. Id and CommandType come back from the service. CommandTypeEnum
    /// repeats Command.CommandTypeEnum but is a different type, so a direct assignment between the
    /// two does not compile, and a cast relies on both keeping the same numbers. Values start at 1,
    /// so an absent type stays null. Errors is null when the key is absent, so a null list and an
    /// empty list both mean no errors were reported. Callers must therefore check for null before
    /// counting. The strings come from EnumMember, and an incoming string that matches no member
    /// makes deserialization fail.
    /// </summary>
    [DataContract]
    public class CommandResult
    {
        /// <summary>
        /// Defines CommandType
        /// </summary>
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public enum CommandTypeEnum
        {
            /// <summary>
            /// Enum NoOp for "NoOp"
            /// </summary>
            [EnumMember(Value = "NoOp")]
            NoOp = 1,

            /// <summary>
            /// Enum File for "File"
            /// </summary>
            [EnumMember(Value = "File")]
            File = 2,

            /// <summary>
            /// Enum Unfile for "Unfile"
            /// </summary>
            [EnumMember(Value = "Unfile")]
            Unfile = 3,

            /// <summary>
            /// Enum Move for "Move"
            /// </summary>
            [EnumMember(Value = "Move")]
            Move = 4,

            /// <summary>
            /// Enum Copy for "Copy"
            /// </summary>
            [EnumMember(Value = "Copy")]
            Copy = 5,

            /// <summary>
            /// Enum ReKeyAttribute for "ReKeyAttribute"
            /// </summary>
            [EnumMember(Value = "ReKeyAttribute")]
            ReKeyAttribute = 6,

            /// <summary>
            /// Enum MigrateLookupTablesFromSQLToCouchbase for "MigrateLookupTablesFromSQLToCouchbase"
            /// </summary>
            [EnumMember(Value = "MigrateLookupTablesFromSQLToCouchbase")]
            MigrateLookupTablesFromSQLToCouchbase = 7,

            /// <summary>
            /// Enum ModifyHomePageLayout for "ModifyHomePageLayout"
            /// </summary>
            [EnumMember(Value = "ModifyHomePageLayout")]
            ModifyHomePageLayout = 8,

            /// <summary>
            /// Enum Delete for "Delete"
            /// </summary>
            [EnumMember(Value = "Delete")]
            Delete = 9
        }


        /// <summary>
        /// Gets or Sets CommandType
        /// </summary>
        [DataMember(Name = "CommandType", EmitDefaultValue = false)]
        public CommandTypeEnum? CommandType { get; set; }

        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [DataMember(Name = "Id", EmitDefaultValue = false)]
        public string Id { get; set; }

        /// <summary>
        /// Gets or Sets Errors
        /// </summary>
        [DataMember(Name = "Errors", EmitDefaultValue = false)]
        public List<ErrorModel> Errors { get; set; }
    }
}
