/*
 * Serializable page of text made of the Text string, a long PageCount and an IsLastPage flag.
 */
using System.Runtime.Serialization;
using ServiceStack;
using ServiceStack.Model;
using IXVEVO.GARROLOR.ServiceModel;


namespace IXVEVO.GARROLOR.ServiceModel
{
	[DataContract]
	[SDKObject()]
	public class TextPage 
	{

			[DataMember()]
			public string Text { get; set; }
			
			[DataMember()]
			public long PageCount { get; set; }
			
			[DataMember()]
			public bool IsLastPage { get; set; }
		
	}
}
