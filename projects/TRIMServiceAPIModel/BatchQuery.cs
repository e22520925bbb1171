/*
 * Serializable query descriptor made of a query string q, a filter string and a long fromSearch
 * value, all plain data members.
 */
using System.Runtime.Serialization;
using ServiceStack;
using ServiceStack.Model;
using IXVEVO.GARROLOR.ServiceModel;


namespace IXVEVO.GARROLOR.ServiceModel
{
	[DataContract]
	[SDKObject()]
	public class BatchQuery 
	{

			[DataMember()]
			public string q { get; set; }
			
			[DataMember()]
			public string filter { get; set; }
			
			[DataMember()]
			public long fromSearch { get; set; }
		
	}
}
