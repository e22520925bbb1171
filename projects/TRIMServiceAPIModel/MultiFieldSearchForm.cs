/*
 * Serializable search form made of SearchPage objects, each holding a caption and its
 * SearchPageItem array.
 */
using System.Runtime.Serialization;
using ServiceStack;
using ServiceStack.Model;
using IXVEVO.GARROLOR.ServiceModel;


namespace IXVEVO.GARROLOR.ServiceModel
{
	[DataContract]
	[SDKObject()]
	public class MultiFieldSearchForm 
	{

			[DataMember()]
			public SearchPage[] Pages { get; set; }
		
	}
}
