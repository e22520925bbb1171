using System.Runtime.Serialization;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{ 
	/// <summary>
	/// Repository storage settings; member names here are camelCase, unlike the PascalCase names of
	/// the other models, so any rename must keep the exact casing in the Name values.
	/// </summary>
	[DataContract]
    public class FlexStoreSettings
    {
		/// <summary>
		/// Gets or Sets Revision
		/// </summary>
        [DataMember(Name="revision", EmitDefaultValue=false)]
        public int? Revision
		{ 
			get; 
			set; 
		} 

		/// <summary>
		/// Gets or Sets RepositoryGuid
		/// </summary>
        [DataMember(Name="repositoryGuid", EmitDefaultValue=false)]
        public string RepositoryGuid
		{ 
			get; 
			set; 
		} 

		/// <summary>
		/// Gets or Sets RegionStorage
		/// </summary>
        [DataMember(Name="regionStorage", EmitDefaultValue=false)]
        public bool? RegionStorage
		{ 
			get; 
			set; 
		} 

		/// <summary>
		/// Gets or Sets StorageAttributeChange
		/// </summary>
        [DataMember(Name="storageAttributeChange", EmitDefaultValue=false)]
        public bool? StorageAttributeChange
		{ 
			get; 
			set; 
		} 

		/// <summary>
		/// Gets or Sets PrivateStorage
		/// </summary>
        [DataMember(Name="privateStorage", EmitDefaultValue=false)]
        public bool? PrivateStorage
		{ 
			get; 
			set; 
		} 

	}
}
