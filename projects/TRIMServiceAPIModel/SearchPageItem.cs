/*
 * Serializable search form item, identified by Type and Id strings and carrying a caption, object
 * type, format, clause name, enumeration choices, lookup values and a lookup set Uri. Unlike data
 * entry items it holds no Value member and does not derive from PageItem, so it cannot go in a
 * Page's IPageItem array.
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
	public class SearchPageItem 
	{

			[DataMember()]
			public string Type { get; set; }
			
			[DataMember()]
			public string Id { get; set; }
			
			[DataMember()]
			public string Caption { get; set; }
			
			[DataMember()]
			public BaseObjectTypes ObjectType { get; set; }
			
			[DataMember()]
			public PropertyOrFieldFormat Format { get; set; }
			
			[DataMember()]
			public AllEnumerations EnumName { get; set; }
			
			[DataMember()]
			public string ClauseName { get; set; }
			
			[DataMember()]
			public FormEnumItem[] EnumItems { get; set; }
			
			[DataMember()]
			public string[] LookupValues { get; set; }
			
			[DataMember()]
			public long LookupSetUri { get; set; }
		
	}
}
