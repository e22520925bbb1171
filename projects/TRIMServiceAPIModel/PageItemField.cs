/*
 * Adds to the shared property-and-field members a Uri, a lookup set Uri and name, a string array
 * of lookup values and a search clause name.
 */
using System;
using System.Runtime.Serialization;
using ServiceStack;
using ServiceStack.Model;
using IXVEVO.GARROLOR.ServiceModel;


namespace IXVEVO.GARROLOR.ServiceModel
{
	[DataContract]
	[SDKObject()]
	public class PageItemField : PageItemPropertyAndFieldBase
	{

			[DataMember()]
			public long Uri { get; set; }
			
			[DataMember()]
			public long LookupSetUri { get; set; }
			
			[DataMember()]
			public string LookupSetName { get; set; }
			
			[DataMember()]
			public string[] LookupValues { get; set; }
			
			[DataMember()]
			public string SearchClauseName { get; set; }
		
	}
}
