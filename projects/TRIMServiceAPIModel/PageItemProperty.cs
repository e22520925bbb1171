/*
 * Adds to the shared base an AllEnumerations identifier and its FormEnumItem choices, each a
 * Caption and Name pair.
 */
using System.Runtime.Serialization;
using ServiceStack;
using ServiceStack.Model;
using IXVEVO.GARROLOR.ServiceModel;


namespace IXVEVO.GARROLOR.ServiceModel
{
	[DataContract]
	[SDKObject()]
	public class PageItemProperty : PageItemPropertyAndFieldBase
	{

			[DataMember()]
			public AllEnumerations EnumName { get; set; }
			
			[DataMember()]
			public FormEnumItem[] EnumItems { get; set; }
		
	}
}
