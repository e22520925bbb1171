/*
 * Abstract base that PageItemField and PageItemProperty share, so both inherit one set of caption,
 * hint text, format, mandatory, sizing, read-only and enabling members on top of the PageItem Type
 * string. Being abstract, it is never built directly; a Page array holds one of its subclasses
 * instead.
 */
using System.Runtime.Serialization;
using ServiceStack;
using ServiceStack.Model;
using IXVEVO.GARROLOR.ServiceModel;


namespace IXVEVO.GARROLOR.ServiceModel
{
	[DataContract]
	[SDKObject()]
	public abstract class PageItemPropertyAndFieldBase : PageItem
	{

			[DataMember()]
			public string ErrorMessage { get; set; }
			
			[DataMember()]
			public PropertyOrFieldFormat Format { get; set; }
			
			[DataMember()]
			public string Name { get; set; }
			
			[DataMember()]
			public string Caption { get; set; }
			
			[DataMember()]
			public string PlaceHolderText { get; set; }
			
			[DataMember()]
			public string HoverText { get; set; }
			
			[DataMember()]
			public bool FullWidth { get; set; }
			
			[DataMember()]
			public bool Mandatory { get; set; }
			
			[DataMember()]
			public bool MandatoryTime { get; set; }
			
			/// <summary>
			/// Declared as object so one member can carry values of any format; readers must test
			/// the runtime type before using it.
			/// </summary>
			[DataMember()]
			public object Value { get; set; }
			
			/// <summary>
			/// Also object-typed and kept as a second slot beside Value.
			/// </summary>
			[DataMember()]
			public object CustomValue { get; set; }
			
			[DataMember()]
			public string CurrencySymbol { get; set; }
			
			[DataMember()]
			public BaseObjectTypes ObjectType { get; set; }
			
			/// <summary>
			/// Two separate int limits are kept here and on the next member; both are 0 when not
			/// set.
			/// </summary>
			[DataMember()]
			public int CharacterLimit { get; set; }
			
			[DataMember()]
			public int UserCharacterLimit { get; set; }
			
			[DataMember()]
			public int Height { get; set; }
			
			[DataMember()]
			public bool MultiLine { get; set; }
			
			[DataMember()]
			public bool DefaultYes { get; set; }
			
			[DataMember()]
			public bool Readonly { get; set; }
			
			[DataMember()]
			public int EditPurpose { get; set; }
			
			[DataMember()]
			public long EditPurposeExtra { get; set; }
			
			[DataMember()]
			public int SearchStartingPoint { get; set; }
			
			[DataMember()]
			public bool WarnWhenBlank { get; set; }
			
			/// <summary>
			/// Pairs with EnablingPageItemValue, which keeps its value as a plain string whatever
			/// the referenced property's format.
			/// </summary>
			[DataMember()]
			public PropertyIds EnablingPageItem { get; set; }
			
			[DataMember()]
			public string EnablingPageItemValue { get; set; }
		
	}
}
