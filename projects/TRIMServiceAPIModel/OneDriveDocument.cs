/*
 * Serializable set of three identifier strings, DriveId, ItemId and CTag, each set and read as-is.
 */
using System.Runtime.Serialization;
using ServiceStack;
using ServiceStack.Model;
using IXVEVO.GARROLOR.ServiceModel;


namespace IXVEVO.GARROLOR.ServiceModel
{
	[DataContract]
	[SDKObject()]
	public class OneDriveDocument 
	{

			[DataMember()]
			public string DriveId { get; set; }
			
			[DataMember()]
			public string ItemId { get; set; }
			
			[DataMember()]
			public string CTag { get; set; }
		
	}
}
