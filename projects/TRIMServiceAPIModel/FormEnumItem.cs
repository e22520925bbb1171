/*
 * Serializable pair of a display Caption and a Name; PageItemProperty and SearchPageItem keep
 * arrays of these as EnumItems.
 */
using System.Runtime.Serialization;
using ServiceStack;
using ServiceStack.Model;
using IXVEVO.GARROLOR.ServiceModel;


namespace IXVEVO.GARROLOR.ServiceModel
{
	[DataContract]
	[SDKObject()]
	public class FormEnumItem 
	{

			[DataMember()]
			public string Caption { get; set; }
			
			[DataMember()]
			public string Name { get; set; }
		
	}
}
