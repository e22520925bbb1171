using System.Runtime.Serialization;

namespace IXVEVO.GARROLOR.ServiceModel
{
	///<summary>
	//////// An array definition of a field's security security levels that includes a text
	//////// descriptor about why a classification has occurred, and provides expanded information about the classification.
	///////<para>
	//////// RMCmd:   Hide Field HiddenDetails SecurityLevel:2 -DerivedFrom "Executive order 2000"
	//////// 				DowngradeDate:1/2/1999 DowngradeText:"Downgrading test" AccessControl:Admin
	///////</para>
	///////<para>Applies to: Record, Folder, Matter, Container</para>
	///////<para>
	//////// This object is assigned to the <see cref="ITrimHidableField.Classifications" /> property
	//////// of a <see cref="ITrimMainObject" /> when classifying a field.
	//////// </para>
	//////// <para>
	///// Used by TrimMainObject Object actions:<list>
	///// <item><see cref="TrimMainObject.HideField" /></item>
	///// <item><see cref="TrimMainObject.ReclassifyField" /></item>
	///// <item><see cref="TrimMainObject.DeclassifyField" /></item>
	///// </list>
	/////</para>
	///// <para>
	///// Used by ITrimMainObjectSearch Object actions:<list>
	///// <item><see cref="ITrimMainObjectSearch.NavigateItem" /></item>
	///// <item><see cref="ITrimMainObjectSearch.ItemList" /></item>
	///// </list>
	///// </para>
	/////<para>See also: <see cref="ClassifiedSecurity" /></para>
	//////////</summary>
	[DataContract]
    [SDKObject]
    public class ClassifiedSecurity
	{
		/// <summary>Location object for the person who last classified or reviewed the security setting for the item. <para>See also: <see cref="LocationRef" /></para></summary>
		[DataMember]
	public LocationRef LastReviewedBy { get; set; }

		/// <summary>Date and time at which the security setting for the item was last reviewed.   This field is READ ONLY</summary>
		[DataMember]	
	public TrimDateTime LastReviewedOn { get; set; }

		/// <summary>Content to place in the RM History for a classification.</summary>
		[DataMember]
	public string LastUpdatedDescription { get; set; }

		/// <summary>Reason for the change</summary>
		[DataMember]	
	public string LastUpdatedReason { get; set; }

		/// <summary>Location object for the person who last classified or reviewed the security setting for the item <para>See also: <see cref="LocationRef" /></para></summary>
		[DataMember]
	public LocationRef LastUpdatedBy { get; set; }

		/// <summary>Date on which the security setting for the item was last changed.  This field is READ ONLY</summary>
		[DataMember]	
	public TrimDateTime LastUpdatedOn { get; set; }

		/// <summary>
		/// The downgrade fields below have no summaries of their own; DowngradeDate and
		/// DowngradeText match the RMCmd example in the class summary.
		/// </summary>
		[DataMember]	
	public string DowngradeInstructions { get; set; }

		[DataMember]	
	public string DowngradeText { get; set; }

		[DataMember]	
	public TrimDateTime DowngradeDate { get; set; }

		/// <summary>
		/// A short holds a year count from -32768 to 32767; zero is also what arrives when the
		/// field is left out.
		/// </summary>
		[DataMember]	
	public short DowngradeYears { get; set; }

		/// <summary>
		/// The downgrade and declassify groups share the RecordDeclassifyTypes enum, so the type
		/// field chooses how the date, years and text beside it are read.
		/// </summary>
		[DataMember]	
	public RecordDeclassifyTypes DowngradeType { get; set; }

		[DataMember]	
	public TrimDateTime ScheduledDowngradeDate { get; set; }

		[DataMember]	
	public string DeclassifyInstructions { get; set; }

		[DataMember]	
	public string DeclassifyText { get; set; }

		[DataMember]	
	public TrimDateTime DeclassifyDate { get; set; }

		/// <summary>
		/// A short, like DowngradeYears; zero is also what arrives when the field is not sent.
		/// </summary>
		[DataMember]	
	public short DeclassifyYears { get; set; }

		/// <summary>
		/// This uses the same enum as DowngradeType, so a change to RecordDeclassifyTypes changes
		/// how both groups are read.
		/// </summary>
		[DataMember]	
	public RecordDeclassifyTypes DeclassifyType { get; set; }

		[DataMember]	
	public TrimDateTime ScheduledDeclassificationDate { get; set; }

		/// <summary>
		/// Guide entries travel as an array; it may be null when no guide entries were sent.
		/// </summary>
		[DataMember]	
	public SecurityGuide[] DerivedFromGuideEntries { get; set; }

		/// <summary>The name or title of source of the classification or reclassification.</summary>
		[DataMember]
	public string DerivedFrom { get; set; }

		/// <summary>Date on which the security level was changed to the item's initial security level, or when the object was created.</summary>
		[DataMember]
	public TrimDateTime ClassifiedOn { get; set; }

		/// <summary>Body which endorsed the classification</summary>
		[DataMember]	
	public string ClassifyingAgency { get; set; }

		/// <summary>Person who authorised the classification</summary>
		[DataMember]	
	public string ClassifiedBy { get; set; }

		/// <summary>Basis for the classification - name of the law or regulation that places this information outside the general domain.</summary>
		[DataMember]	
	public string ReasonForClassification { get; set; }

		/// <summary>Security level object produced by the __NEW() methods of the ITrimTrimmainObject objects.
	//////// <para>The initial security level of the object.</para>
	///////// <para>See also: <see cref="SecurityLevelRef" /></para></summary>
		[DataMember]	
	public SecurityLevelRef InitialSecurityLevel { get; set; }

		/// <summary>The record's primordial Security label</summary>
		[DataMember]
	public string PrimordialSecurity { get; set; }

	}   //  ClassifiedSecurity
}

namespace IXVEVO.GARROLOR.ServiceModel
{
	///<summary>
	///// Base class for TrimSearchClause and TrimOperator</summary>
	[DataContract]
    [SDKObject]
    public class TrimSearchStackItem : ITrimSearchStackItem
	{
		/// <summary>See IXVEVO.GARROLOR.ServiceModel.ITrimSearchStackItem::IsOperator for documentation</summary>
		[DataMember]
	public bool IsOperator { get; set; } 

		/// <summary>See IXVEVO.GARROLOR.ServiceModel.ITrimSearchStackItem::IsSearchClause for documentation</summary>
		[DataMember]
	public bool IsSearchClause { get; set; }

	}   //  TrimSearchStackItem
}

namespace IXVEVO.GARROLOR.ServiceModel
{
	///<summary> Used to return information about a search clause</summary>
	[DataContract]
    [SDKObject]
    public class TrimSearchClause : TrimSearchStackItem
	{
		/// <summary>Set by Server</summary>
		[DataMember]	
	public int AccessControlType { get; set; }
		/// <summary>
	//////// Get the ID  from the list of ids (see <see cref="TrimSearchDefinitionApi" />) of this clause
	///////// </summary>
		[DataMember]	
	public SearchClauseIds ClauseId { get; set; }
		/// <summary>
	//////// Get the <see cref="ComparisonType" /> of this clause</summary>
		[DataMember]	
	public ComparisonType ComparisonOperator { get; set; }
		/// <summary>Value that will be used when the page is created.</summary>
		[DataMember]	
	public string CriteriaString { get; set; }
		/// <summary>This is the human readable description of this clause.
	//////// </summary>
		[DataMember]	
	public string ParameterCaption { get; set; }
		/// <summary>This is the human readable description of this clause.
	//////// </summary>
		[DataMember]	
	public string ShortParameterCaption { get; set; }
		/// <summary>
	//////// Updates to the clause will be added to this object at save time
	///////// </summary>
		[DataMember]	
	public TrimMainObject CriteriaObject { get; set; }

		/// <summary>If this is a field based clause, this is the field that it is based on
	/////////</summary>
		[DataMember]	
	public FieldDefinitionRef Field { get; set; }
		/// <summary>
	//////// Checks if this clause is for a field based search.  Field Searches are specific queries usually constructed
	///// using the QueryField object.</summary>
		[DataMember]	
	public bool IsFieldSearch { get; set; }
		/// <summary>
	//////// Get whether this clause is a NOT condition</summary>
		[DataMember]	
	public bool IsNegated { get; set; }
		/// <summary>
	//////// Get an array of actual user values for each of the udf choices in
	//////// the DisplayedUdfChoiceValues, using a one based index to the arrays
	///////// </summary>
		[DataMember]	
	public string[] LookupValues { get; set; }
		/// <summary>
	///////// See AllEnumerations</summary>
		[DataMember]	
	public AllEnumerations EnumName { get; set; }
		/// <summary>
		/// EnumItems and TrimType carry no summary; they are sent as data members beside EnumName.
		/// </summary>
		[DataMember]	
	public FormEnumItem[] EnumItems { get; set; }
		[DataMember]	
	public BaseObjectTypes TrimType { get; set; }
	}   //  TrimSearchClause
}

namespace IXVEVO.GARROLOR.ServiceModel
{
	///<summary>
	///// Represents an operator in a search stack</summary>
	[DataContract]
    [SDKObject]
    public class TrimSearchOperator : TrimSearchStackItem
	{
		/// <summary>
	//////// Checks what type of operator this is.</summary>
		[DataMember]	
	public TrimSearchOperatorType OperatorType { get; set; }
		///<summary>
		///// Constructor</summary>
		public TrimSearchOperator()
		{
			// Only the operator flag is set here, so IsSearchClause keeps its default of false;
			// nothing in this type enforces that the two flags stay exclusive.
			IsOperator = true;
		}
	}   //  TrimSearchOperator
}

namespace IXVEVO.GARROLOR.ServiceModel
{
	//// <summary>
	//// Object used to manage the settings of access control functions.
	//// </summary>
	[DataContract]
    [SDKObject]
    public class TrimAccessControlFunction
	{
		/// <summary>
	//////// Return string representation of the access of the user</summary>
		[DataMember]	
	public string AsString { get; set; }
		/// <summary>
	//////// Gets the caption of this function.</summary>
		[DataMember]	
	public string Caption { get; set; }
		/// <summary>
	//////// Changes the default setting used when a new list of AccessControlLocations are provided.
	//////// Setting the private flag hides the function from other users, i.e. it is not displayed by the client
	/////// and is not returned.
	///////// </summary>
		[DataMember]	
	public AccessControlSettings Setting { get; set; }
		/// <summary>
	//////// Changes the interpretation of the list of location references that represent the users who
	//////// have access to this function.
	///////// </summary>
		[DataMember]	
	public AccessReferenceStyle ReferenceStyle { get; set; }

		/// <summary>
	//////// Returns users who have access to this function</summary>
		[DataMember]	
	public System.Collections.Generic.List<LocationRef> AccessLocations { get; set; }
	/// <summary>
	/// A data contract serializer may skip this constructor when it reads a message, so
	/// AccessLocations and Setting can still arrive null or defaulted after deserialization.
	/// </summary>
	public TrimAccessControlFunction()
		{
			// The list is created here so a function built in code can be added to at once,
			// without a null check before the first Add.
			AccessLocations = new System.Collections.Generic.List<LocationRef>();
			// Each new function starts as Private, so its locations are hidden from other users
			// until a caller sets a different setting.
			Setting = AccessControlSettings.Private;
		}
	}   //  TrimAccessControlFunction
}

namespace IXVEVO.GARROLOR.ServiceModel
{
	/// <summary>
	/// Create an instance of this object to look at the Access Control List for a specified object.
	/// <para>The values for the function is one from the list of user defined function's (See Function Profiles form).
	/// If you look at a subobject's of the host object (see <see cref="ITrimDataContainer.CanHaveAccessControlFor" />)
	/// then this object hides the object level access in favour of looking and the subobject level accessc
	/// For these object you can also use <see cref="ITrimDataContainer.GetFieldAccessControlFlags" /></para>
	/// </summary>
	[DataContract]
    [SDKObject]
    public class TrimAccessControlList
	{
		/// <summary>
	//////// Returns an array of all the user defined functions that can be given access to the object.
	//////// </summary>
		[DataMember]	
	public AllEnumerations FunctionEnum { get; set; }
		/// <summary>
	//////// Returns the array of values that represent each access control function
	//////// </summary>
		[DataMember]	
	public FunctionProfilesDictionary FunctionProfiles { get; set; }
	/// <summary>
	/// As with the access control function, deserialization may not run this constructor, so
	/// FunctionProfiles is only sure to be non-null on objects built in code.
	/// </summary>
	public TrimAccessControlList()
		{
			// The dictionary starts empty rather than null, so callers can add profiles without
			// checking for null first.
			FunctionProfiles = new FunctionProfilesDictionary();
		}
	}   //  TrimAccessControlList
}
namespace IXVEVO.GARROLOR.ServiceModel
{
	/// <summary>A search definition</summary>
	[DataContract]
    [SDKObject]
    public class TrimSearchDefinition
	{
		/// <summary>
	//////// Collection of TrimSearchStackItems that comprise this search.
	///////// </summary>
		[DataMember]	
	public TrimSearchStack SearchStack { get; set; }

		/// <summary>
	//////// A list of properties that specify the columns that will be shown for the search.
	///////// </summary>
		[DataMember]	
	public PropertyOrFieldDef[] SearchResultsProperties { get; set; }
	/// <summary>
	/// This constructor sets nothing, so SearchStack and SearchResultsProperties stay null until
	/// they are assigned.
	/// </summary>
	public TrimSearchDefinition()
		{
		}
	}   //  TrimSearchDefinition class
}
