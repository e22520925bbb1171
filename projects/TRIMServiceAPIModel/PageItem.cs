/*
 * Base page item carrying only a Type string; PageItemText and PageItemPropertyAndFieldBase derive
 * from it.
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
	public class PageItem : IPageItem
	{

			[DataMember()]
			public string Type { get; set; }
		
	}
}
