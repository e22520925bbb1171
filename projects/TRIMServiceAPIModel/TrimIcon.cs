/*
 * Serializable icon description: four flags for its kind and validity, a file type string, an
 * Icons identifier and a long Hash.
 */
using System.Runtime.Serialization;
using ServiceStack;
using ServiceStack.Model;
using IXVEVO.GARROLOR.ServiceModel;


namespace IXVEVO.GARROLOR.ServiceModel
{
	[DataContract]
	[SDKObject()]
	public class TrimIcon 
	{

			[DataMember()]
			public bool IsFileTypeIcon { get; set; }
			
			[DataMember()]
			public bool IsInternalIcon { get; set; }
			
			[DataMember()]
			public bool IsExternalIcon { get; set; }
			
			[DataMember()]
			public bool IsValid { get; set; }
			
			[DataMember()]
			public string FileType { get; set; }
			
			[DataMember()]
			public Icons Id { get; set; }
			
			/// <summary>
			/// Hash is carried as-is; nothing here computes it.
			/// </summary>
			[DataMember()]
			public long Hash { get; set; }
		
	}
}
