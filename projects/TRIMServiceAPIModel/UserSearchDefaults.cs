/*
 * Search defaults as stored per object type in SearchDefaultsDictionary: a sort string and a list
 * of TrimSearchClause filters.
 */
using System.Runtime.Serialization;
using ServiceStack;
using ServiceStack.Model;
using IXVEVO.GARROLOR.ServiceModel;

using System.Collections.Generic;

namespace IXVEVO.GARROLOR.ServiceModel
{
	[DataContract]
	[SDKObject()]
	public class UserSearchDefaults 
	{

			[DataMember()]
			public string SortString { get; set; }
			
			[DataMember()]
			public List<TrimSearchClause> Filters { get; set; }
		
	}
}
