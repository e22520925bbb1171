using System.Runtime.Serialization;
using ServiceStack;
using ServiceStack.Model;
using IXVEVO.GARROLOR.ServiceModel;


namespace IXVEVO.GARROLOR.ServiceModel
{
	/// <summary>
	/// Fixed text on a form. Its Value is a string, unlike the object Value on editable items.
	/// </summary>
	[DataContract]
	[SDKObject()]
	public class PageItemText : PageItem
	{

			[DataMember()]
			public bool IsBold { get; set; }
			
			[DataMember()]
			public bool IsItalic { get; set; }
			
			[DataMember()]
			public string Value { get; set; }
		
	}
}
