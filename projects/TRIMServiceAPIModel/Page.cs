/*
 * Serializable page as held in DataEntryForm.Pages: its type, caption, layout and mandatory flags,
 * an ordered item array and a child object type.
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
	public class Page 
	{

			[DataMember()]
			public DataEntryPageType Type { get; set; }
			
			[DataMember()]
			public string Caption { get; set; }
			
			[DataMember()]
			public bool CaptionsAbove { get; set; }
			
			[DataMember()]
			public bool HighlightMandatory { get; set; }
			
			[DataMember()]
			public bool Mandatory { get; set; }
			
			[DataMember()]
			public int NotesStyle { get; set; }
			
			/// <summary>
			/// Typed as the IPageItem interface so one array can hold PageItemText, PageItemField
			/// and PageItemProperty entries together.
			/// </summary>
			[DataMember()]
			public IPageItem[] PageItems { get; set; }
			
			[DataMember()]
			public BaseObjectTypes ChildType { get; set; }
		
	}
}
