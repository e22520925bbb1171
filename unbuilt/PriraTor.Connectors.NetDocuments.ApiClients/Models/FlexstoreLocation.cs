using System.Runtime.Serialization;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{ 
	/// <summary>
	/// Storage location record; every member is nullable, so a field absent from the JSON stays
	/// null instead of taking a default.
	/// </summary>
	[DataContract]
    public class FlexstoreLocation
    {
		/// <summary>
		/// Gets or Sets LocationId
		/// </summary>
        [DataMember(Name="LocationId", EmitDefaultValue=false)]
        public string LocationId
		{ 
			get; 
			set; 
		} 

		/// <summary>
		/// Gets or Sets LocationName
		/// </summary>
        [DataMember(Name="LocationName", EmitDefaultValue=false)]
        public string LocationName
		{ 
			get; 
			set; 
		} 

		/// <summary>
		/// Gets or Sets StorageType
		/// </summary>
        [DataMember(Name="StorageType", EmitDefaultValue=false)]
        public string StorageType
		{ 
			get; 
			set; 
		} 

		/// <summary>
		/// Gets or Sets IsRegional
		/// </summary>
        [DataMember(Name="IsRegional", EmitDefaultValue=false)]
        public bool? IsRegional
		{ 
			// Nullable so that an absent flag stays distinct from false; a null value is dropped
			// on output.
			get; 
			set; 
		} 

		/// <summary>
		/// Gets or Sets ExcludeFromIndex
		/// </summary>
        [DataMember(Name="ExcludeFromIndex", EmitDefaultValue=false)]
        public bool? ExcludeFromIndex
		{ 
			get; 
			set; 
		} 

	}
}
