using System.IO;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{ 
	/// <summary>
	/// Request body for a document filing operation; with EmitDefaultValue=false a null property is
	/// left out of the serialized output rather than written as null.
	/// </summary>
	[DataContract]
    public class FileCommand
    {
        /// <summary>
        /// StringEnumConverter makes Json.NET write member names such as "Move" instead of the
        /// numbers 1 to 9; the numbers start at 1, so default(CommandTypeEnum) matches no member.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))] 
		public enum CommandTypeEnum
		{ 
			/// <summary>
			/// Get Access to enity by enumeration index "NoOp"
			/// </summary>
			[EnumMember(Value = "NoOp")]
			NoOp = 1,
			/// <summary>
			/// Get Access to enity by enumeration index "File"
			/// </summary>
			[EnumMember(Value = "File")]
			File = 2,
			/// <summary>
			/// Get Access to enity by enumeration index "Unfile"
			/// </summary>
			[EnumMember(Value = "Unfile")]
			Unfile = 3,
			/// <summary>
			/// Get Access to enity by enumeration index "Move"
			/// </summary>
			[EnumMember(Value = "Move")]
			Move = 4,
			/// <summary>
			/// Get Access to enity by enumeration index "Copy"
			/// </summary>
			[EnumMember(Value = "Copy")]
			Copy = 5,
			/// <summary>
			/// Get Access to enity by enumeration index "ReKeyAttribute"
			/// </summary>
			[EnumMember(Value = "ReKeyAttribute")]
			ReKeyAttribute = 6,
			/// <summary>
			/// Get Access to enity by enumeration index "MigrateLookupTablesFromSQLToCouchbase"
			/// </summary>
			[EnumMember(Value = "MigrateLookupTablesFromSQLToCouchbase")]
			MigrateLookupTablesFromSQLToCouchbase = 7,
			/// <summary>
			/// Get Access to enity by enumeration index "ModifyHomePageLayout"
			/// </summary>
			[EnumMember(Value = "ModifyHomePageLayout")]
			ModifyHomePageLayout = 8,
			/// <summary>
			/// Get Access to enity by enumeration index "Delete"
			/// </summary>
			[EnumMember(Value = "Delete")]
			Delete = 9
        }

		/// <summary>
		/// Gets or Sets CommandType
		/// </summary>
        [DataMember(Name="CommandType", EmitDefaultValue=false)]
        public CommandTypeEnum? CommandType
		{ 
			get; 
			set; 
		} 

		/// <summary>
		/// Gets or Sets Container
		/// </summary>
        [DataMember(Name="Container", EmitDefaultValue=false)]
        public string Container
		{ 
			get; 
			set; 
		} 

        /// <summary>
        /// When null the key is omitted from the output, while an empty list is still written as an
        /// empty array.
        /// </summary>
        [DataMember(Name="Envelopes", EmitDefaultValue=false)]
        public List<string> Envelopes
		{ 
			get; 
			set; 
		} 

        /// <summary>
        /// Left out when null, so an unset Id never reaches the output as a null value.
        /// </summary>
        [DataMember(Name="Id", EmitDefaultValue=false)]
        public string Id
		{ 
			get; 
			set; 
		} 

	}
}
