/*
 * Serializable item description made of a location string, a byte count as a long, an extension
 * string and a modified date held as TrimDateTime.
 */
using System.Runtime.Serialization;
using ServiceStack;
using ServiceStack.Model;
using IXVEVO.GARROLOR.ServiceModel;


namespace IXVEVO.GARROLOR.ServiceModel
{
	[DataContract]
	[SDKObject()]
	public class ManageInPlaceProfile 
	{

			[DataMember()]
			public string ItemLocation { get; set; }
			
			[DataMember()]
			public long ItemBytes { get; set; }
			
			[DataMember()]
			public string ItemExtension { get; set; }
			
			[DataMember()]
			public TrimDateTime ItemDateModified { get; set; }
		
	}
}
