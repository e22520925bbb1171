/*
 * Carries one aggregated key as a serialized data contract: the raw key, its formatted display
 * form, and a long count.
 */
using System.Runtime.Serialization;
using ServiceStack;
using ServiceStack.Model;
using IXVEVO.GARROLOR.ServiceModel;


namespace IXVEVO.GARROLOR.ServiceModel
{
	[DataContract]
	[SDKObject()]
	public class AggregateResult 
	{

			[DataMember()]
			public string KeyValue { get; set; }
			
			[DataMember()]
			public string FormattedKeyValue { get; set; }
			
			[DataMember()]
			public long Count { get; set; }
		
	}
}
