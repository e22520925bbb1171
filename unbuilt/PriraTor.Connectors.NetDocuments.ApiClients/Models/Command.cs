using Newtonsoft.Json;

using System.Runtime.Serialization;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    /// <summary>
    /// A single batch command. CommandType is sent as its EnumMember string, such as "Move". Values
    /// start at 1, so a command without a type has CommandType null and the key is omitted. It is
    /// never sent as zero. CommandResult declares its own CommandTypeEnum with the same members and
    /// numbers. The two are distinct types, so a result's type must be cast or matched by name to
    /// compare it with a request's type. Both lists must keep the same names and numbers for such
    /// casts to hold. Id travels under "Id" and is null when unset.
    /// </summary>
    [DataContract]
    public class Command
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
    }
}
