/*
 * Serializable summary of an aggregation: long counts of keys, total hits and removed keys, plus
 * an array of AggregateResult entries, each a key with its count.
 */
using System.Runtime.Serialization;
using ServiceStack;
using ServiceStack.Model;
using IXVEVO.GARROLOR.ServiceModel;


namespace IXVEVO.GARROLOR.ServiceModel
{
	[DataContract]
	[SDKObject()]
	public class Aggregation 
	{

			[DataMember()]
			public long KeyCount { get; set; }
			
			[DataMember()]
			public long TotalHits { get; set; }
			
			[DataMember()]
			public long RemovedKeyCount { get; set; }
			
			[DataMember()]
			public AggregateResult[] Results { get; set; }
		
	}
}
