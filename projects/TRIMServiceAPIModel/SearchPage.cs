/*
 * One page of a MultiFieldSearchForm: a caption and an ordered array of SearchPageItem entries.
 */
using System.Runtime.Serialization;
using ServiceStack;
using ServiceStack.Model;
using IXVEVO.GARROLOR.ServiceModel;


namespace IXVEVO.GARROLOR.ServiceModel
{
	[DataContract]
	[SDKObject()]
	public class SearchPage 
	{

			[DataMember()]
			public string Caption { get; set; }
			
			[DataMember()]
			public SearchPageItem[] PageItems { get; set; }
		
	}
}
