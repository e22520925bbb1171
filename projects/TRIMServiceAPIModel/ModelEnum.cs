using System;
using ServiceStack.DataAnnotations;
using System.Runtime.Serialization;

namespace IXVEVO.GARROLOR.ServiceModel
{
	#region Enumerations

	#region Enumerations used commonly by extended DTO classes
	/// <summary>
	/// Name is the the name, Caption is the default caption
	/// Icon is the icon
	/// </summary>
	[DataContract]
	[SDKObject]
	public class EnumItem
	{
		/// <summary>
		/// True for values added by the site rather than built in; HasBeenCustomised below covers
		/// built-in values whose caption was changed.
		/// </summary>
		[DataMember]
		public bool IsACustomValue { get; set; }
		[DataMember]
		public bool HasBeenCustomised { get; set; }
		[DataMember]
		public Icons Icon { get; set; }
		[DataMember]
		public string Caption { get; set; }
		[DataMember]
		public bool IsValid { get; set; }
		/// <summary>
		/// Numeric value of the enumeration member; Name is its symbolic name and Caption the
		/// default display text.
		/// </summary>
		[DataMember]
		public int Value { get; set; }
		[DataMember]
		public string Name { get; set; }
	}

	/// <summary>
	/// Identification of an object type such as container, record, user
	/// </summary>
	[DataContract]
	[SDKObject]
	public class ObjectDef
	{
		[DataMember]
		public DataEntryForm[] DataEntryFormDefinition { get; set; }
		[DataMember]
		public MultiFieldSearchForm DefaultSearchFormDefinition { get; set; }
		[DataMember]
		public bool HasAudit { get; set; }
		[DataMember]
		public bool HasContextMenu { get; set; }
		[DataMember]
		public bool AvailableOffline { get; set; }
		[DataMember]
		public bool HasLabels { get; set; }
		[DataMember]
		public Icons Icon { get; set; }
		/// <summary>
		/// Only meaningful when HasHierarchy or a prefix is in use; otherwise it may hold the
		/// default enum value.
		/// </summary>
		[DataMember]
		public SearchClauseIds PrefixSearchClauseId { get; set; }
		[DataMember]
		public SearchClauseIds HierarchySearchClauseId { get; set; }
		[DataMember]
		public PropertyIds NotesPropertyId { get; set; }
		[DataMember]
		public PropertyIds ToolTipPropertyId { get; set; }
		[DataMember]
		public PropertyIds PrefixPropertyId { get; set; }
		[DataMember]
		public PropertyIds NamePropertyId { get; set; }
		[DataMember]
		public bool HasCopiedSecurity { get; set; }
		[DataMember]
		public bool HasSecurity { get; set; }
		[DataMember]
		public AllEnumerations CopiedACLEnum { get; set; }
		[DataMember]
		public AllEnumerations PrimaryACLEnum { get; set; }
		[DataMember]
		public bool HasCopiedACL { get; set; }
		[DataMember]
		public bool HasPrimaryACL { get; set; }
		[DataMember]
		public bool HasNotes { get; set; }
		[DataMember]
		public bool HasBarcode { get; set; }
		[DataMember]
		public bool HasUserFields { get; set; }
		[DataMember]
		public bool HasValidDateRange { get; set; }
		[DataMember]
		public bool HasHierarchy { get; set; }
		[DataMember]
		public bool InXMLSchema { get; set; }
		[DataMember]
		public bool HasFavorites { get; set; }
		[DataMember]
		public bool IsChild { get; set; }
		[DataMember]
		public string CaptionPlural { get; set; }
		[DataMember]
		public string Caption { get; set; }
		[DataMember]
		public string Abbreviation { get; set; }
		[DataMember]
		public string Name { get; set; }
		/// <summary>
		/// Identifies the object type this definition describes; NamePropertyId, PrefixPropertyId
		/// and the other ids point at properties of that same type.
		/// </summary>
		[DataMember]
		public BaseObjectTypes Id { get; set; }
		/// <summary>
		/// Lists the purposes that take an extra parameter; ExtraPurposeEnums and
		/// ExtraPurposeObjectTypes say, per key, whether that parameter is an enumeration value or
		/// an object of some type.
		/// </summary>
		[DataMember]
		public string[] HaveExtraPurposeParamater { get; set; }
		[DataMember]
		public AllEnumerations PurposeEnum { get; set; }
		[DataMember]
		public AllEnumByKeyDictionary ExtraPurposeEnums { get; set; }
		[DataMember]
		public BaseObjectTypeByKeyDictionary ExtraPurposeObjectTypes { get; set; }
	}

	
	/// <summary>
	/// Represents certain properties that are exposed by the User Options object
	/// </summary>
	[DataContract]
	[SDKObject]
	public class UserOptionPropertyDef
	{
		[DataMember]
		public PropertyOrFieldFormat PFFormat { get; set; }
		[DataMember]
		public AllEnumerations EnumType { get; set; }
		[DataMember]
		public BaseObjectTypes ObjectType { get; set; }
		[DataMember]
		public PropertyFormats Format { get; set; }
		[DataMember]
		public string CaptionShort { get; set; }
		[DataMember]
		public string Caption { get; set; }
		[DataMember]
		public PropertyIds Id { get; set; }

	}
	#endregion

	#region Enumerations used when accessing dynamic properties

	/// <summary>
	/// Definition of a Property
	/// </summary>
	[DataContract]
	[SDKObject]
	public class PropertyDef
	{
		[DataMember]
		public bool CanView { get; set; }
		[DataMember]
		public SearchClauseIds SearchClauseId { get; set; }
		[DataMember]
		public bool IsDefaultDataGridColumn { get; set; }
		[DataMember]
		public bool IsDataGridColumn { get; set; }
		/// <summary>
		/// Display text for false and true when Format is boolean; ignored for other formats.
		/// </summary>
		[DataMember]
		public string FalseString { get; set; }
		[DataMember]
		public string TrueString { get; set; }
		/// <summary>
		/// Maximum text length for string-format properties; zero may mean no fixed length.
		/// </summary>
		[DataMember]
		public int Length { get; set; }
		[DataMember]
		public PropertyOrFieldFormat PFFormat { get; set; }
		[DataMember]
		public bool IsExposedInSDK { get; set; }
		[DataMember]
		public string InternalName { get; set; }
		[DataMember]
		public bool IsNameProperty { get; set; }
		[DataMember]
		public AllEnumerations EnumType { get; set; }
		[DataMember]
		public BaseObjectTypes ObjectType { get; set; }
		[DataMember]
		public PropertyFormats Format { get; set; }
		[DataMember]
		public bool IsOkForDataEntry { get; set; }
		[DataMember]
		public bool IsDefaultForViewPane { get; set; }
		[DataMember]
		public bool IsOkForViewPane { get; set; }
		[DataMember]
		public bool IsReadOnly { get; set; }
		[DataMember]
		public IconDisplayMode IconDefaultMode { get; set; }
		[DataMember]
		public StringDisplayAlignment StringAlignment { get; set; }
		[DataMember]
		public PropertySortMode SortMode { get; set; }
		[DataMember]
		public string CaptionShort { get; set; }
		[DataMember]
		public string Caption { get; set; }
		[DataMember]
		public PropertyIds Id { get; set; }
		[DataMember]
		public bool CanModify { get; set; }
	}

	/// <summary>
	/// Definition of a Property
	/// </summary>
	[DataContract]
	[SDKObject]
	public class PropertyValue 
	{
		[DataMember]
		public bool IsModified { get; set; }
		[DataMember]
		public bool CanView { get; set; }
		[DataMember]
		public SearchClauseIds SearchClauseId { get; set; }
		[DataMember]
		public bool IsDefaultDataGridColumn { get; set; }
		[DataMember]
		public bool IsDataGridColumn { get; set; }
		[DataMember]
		public string FalseString { get; set; }
		[DataMember]
		public string TrueString { get; set; }
		[DataMember]
		public int Length { get; set; }
		[DataMember]
		public PropertyOrFieldFormat PFFormat { get; set; }
		[DataMember]
		public bool IsExposedInSDK { get; set; }
		[DataMember]
		public string InternalName { get; set; }
		[DataMember]
		public bool IsNameProperty { get; set; }
		[DataMember]
		public AllEnumerations EnumType { get; set; }
		[DataMember]
		public BaseObjectTypes ObjectType { get; set; }
		[DataMember]
		public PropertyFormats Format { get; set; }
		[DataMember]
		public bool IsOkForDataEntry { get; set; }
		[DataMember]
		public bool IsDefaultForViewPane { get; set; }
		[DataMember]
		public bool IsOkForViewPane { get; set; }
		[DataMember]
		public bool IsReadOnly { get; set; }
		[DataMember]
		public IconDisplayMode IconDefaultMode { get; set; }
		[DataMember]
		public StringDisplayAlignment StringAlignment { get; set; }
		[DataMember]
		public PropertySortMode SortMode { get; set; }
		[DataMember]
		public string CaptionShort { get; set; }
		[DataMember]
		public string Caption { get; set; }
		[DataMember]
		public PropertyIds Id { get; set; }
	}

	/// <summary>
	/// Definition of a Property or a Field, as used for display columns
	/// </summary>
	[DataContract]
	[SDKObject]
	public class PropertyOrFieldDef
	{
		/// <summary>
		/// Holds either a PropertyIds name or a field URI written as text, so readers must check
		/// IsAField or IsAProperty before parsing it as one or the other.
		/// </summary>
		[DataMember]
		public string Id { get; set; }	//PropertyIds or field URI as string
		[DataMember]
		public bool IsEMailAddress { get; set; }
		[DataMember]
		public bool IsHyperlink { get; set; }
		[DataMember]
		public int DefaultColumnCharacters { get; set; }
		[DataMember]
		public int ColumnWidth { get; set; }
		[DataMember]
		public bool IsDefaultDataGridColumn { get; set; }
		[DataMember]
		public bool BestFitColumn { get; set; }
		[DataMember]
		public IconDisplayMode IconAndOrTextMode { get; set; }
		[DataMember]
		public StringDisplayAlignment StringAlignment { get; set; }
		[DataMember]
		public PropertySortMode SortMode { get; set; }
		[DataMember]
		public string Caption { get; set; }
		[DataMember]
		public BaseObjectTypes ObjectType { get; set; }
		[DataMember]
		public PropertyOrFieldFormat PFFormat { get; set; }
		/// <summary>
		/// Excluded from ServiceStack's data store but still a data member on the wire, so the full
		/// field definition reaches clients while storage keeps only the flat values such as
		/// PropertyId and the flags below.
		/// </summary>
		[IgnoreAttribute]
		[DataMember]
		public FieldDefinitionRef Field { get; set; }		
		/// <summary>
		/// Same split as Field: the whole PropertyDef travels to clients but is not stored as a
		/// column.
		/// </summary>
		[IgnoreAttribute]
		[DataMember]
		public PropertyDef Property { get; set; }			
		[DataMember]
		public PropertyIds PropertyId { get; set; }
		/// <summary>
		/// Only one of IsAField and IsAProperty is expected to be true; nothing here enforces that,
		/// so the sender has to keep the two flags consistent with Id, Field and Property.
		/// </summary>
		[DataMember]
		public bool IsAField { get; set; }
		[DataMember]
		public bool IsAProperty { get; set; }
		[DataMember]
		public bool IsMandatory { get; set; }
		[DataMember]
		public bool IsSuitableForAggregation { get; set; }
	}

	/// <summary>
	/// Definition of a Search Clause
	/// </summary>
	[DataContract]
	[SDKObject]
	public class SearchClauseOrFieldDef
	{
		[DataMember]
		public string Caption { get; set; }
		/// <summary>
		/// Not stored, only serialised; ClauseId and ClauseName carry the identity of the clause
		/// for storage.
		/// </summary>
		[IgnoreAttribute]
		[DataMember]
		public SearchClauseDef ClauseDef { get; set; }
		[DataMember]
		public string ClauseId { get; set; }
		[DataMember]
		public string ClauseName { get; set; }
		[IgnoreAttribute]
		[DataMember]
		public FieldDefinitionRef Field { get; set; }
		[DataMember]
		public long FieldUri { get; set; }
		[DataMember]
		public bool IsAField { get; set; }
		[DataMember]
		public bool IsASearchClause { get; set; }
		[DataMember]
		public SearchClauseGroup MethodGroup { get; set; }
		[DataMember]
		public SearchParameterFormats SearchParameterFormat { get; set; }
		[DataMember]
		public bool IsFavorite { get; set; }
		[DataMember]
		public bool IsRecent { get; set; }
	}

	/// <summary>
	/// Name is the the name, Caption is the default caption
	/// Icon is the icon
	/// </summary>
	[DataContract]
	[SDKObject]
	public class Enum
	{
		[DataMember]
		public Icons Icon { get; set; }
		[DataMember]
		public string CaptionPlural { get; set; }
		[DataMember]
		public string Caption { get; set; }
		[DataMember]
		public bool IsValid { get; set; }
		[DataMember]
		public string Name { get; set; }
		[DataMember]
		public AllEnumerations EnumType { get; set; }
	}

	#endregion

	#region Enumerations used when accessing dynamic properties AND the EmbeddedProperties of our Results Table

	/// <summary>
	/// As the name says PropertyOrFieldValue describes either a Property or a Field from the Dynamic Property system.
	/// Properties:
	///   IsAField property tells you whether this actually a Field
	///   IsAProperty property tells you whether this actually a Property
	///   IsModified property tells you whether this item has been modified
	///   PropertyId tells you the PropertyId if its a Property otherwise PropertyIdGenericField for a Field
	///   Field tells you the FieldDefinition Reference, FieldUri tells you the FieldDefinition Uri, of the Field if its a Field otherwise null
	///   Property tells you the Property Definition if its a Property otherwise null
	///   Then the rest are properties on the combination of the Field/Property General Property Catalogue attributes (i.e. Property class) and the metadata
	/// </summary>
	[DataContract]
	[SDKObject]
	public class PropertyOrFieldValue 
	{
		[DataMember]
		public bool IsModified { get; set; }
		[DataMember]
		public bool IsEMailAddress { get; set; }
		[DataMember]
		public bool IsHyperlink { get; set; }
		[DataMember]
		public int DefaultColumnCharacters { get; set; }
		[DataMember]
		public int ColumnWidth { get; set; }
		[DataMember]
		public bool IsDefaultDataGridColumn { get; set; }
		[DataMember]
		public bool BestFitColumn { get; set; }
		[DataMember]
		public bool UseEllipsis { get; set; }
		[DataMember]
		public IconDisplayMode IconAndOrTextMode { get; set; }
		[DataMember]
		public StringDisplayAlignment StringAlignment { get; set; }
		[DataMember]
		public PropertySortMode SortMode { get; set; }
		[DataMember]
		public string Caption { get; set; }
		[DataMember]
		public BaseObjectTypes ObjectType { get; set; }
		[DataMember]
		public PropertyOrFieldFormat PFFormat { get; set; }
		[DataMember]
		public FieldDefinitionRef Field { get; set; }
		/// <summary>
		/// Zero when this entry is a property, since long cannot be null; Field carries the
		/// reference and is null in that case.
		/// </summary>
		[DataMember]
		public long FieldUri { get; set; }
		[DataMember]
		public PropertyDef Property { get; set; }
		/// <summary>
		/// For a field this holds PropertyIdGenericField rather than a real property id, so a
		/// lookup by PropertyId alone cannot tell fields apart; use Field or FieldUri.
		/// </summary>
		[DataMember]
		public PropertyIds PropertyId { get; set; }
		/// <summary>
		/// Pairs with IsAProperty; per the summary above, Field and FieldUri are meaningful only
		/// when this is true, and Property only when IsAProperty is true.
		/// </summary>
		[DataMember]
		public bool IsAField { get; set; }
		[DataMember]
		public bool IsAProperty { get; set; }
	}

	#endregion

	#region Enumerations used by specfic methods

	/// <summary>
	/// Base of a menu entry (command, separator or popup)
	/// Properties
	///	    Icon is the menu icon (if any)
	///	    MenuItemType is the kind of menu entry
	/// </summary>
	[DataContract]
	[SDKObject]
	public class MenuItem
	{
		[DataMember]
		public Icons Icon { get; set; }
		[DataMember]
		public MenuItemTypes MenuItemType { get; set; }
	}

	/// <summary>
	/// CommandDef describes a specific command with the PopupDef describing the submenu containing the commands
	/// Properties:
	///		IsListCommand = true if this is a static list command otherwise its related to a specific item
	///		CommandId is the enumeration of this command
	///	    Icon is command icon
	///	    RefreshStyle is the command refresh style
	///	    MenuEntryString is menu text, and includes any mnemonic
	///	    Tooltip is the tooltip text
	///	    StatusBarMessage is the status bar message text
	///	    NeedsAnObject is whether the command needs a specific object, true if the command relates to a specific object
	/// </summary>
	[DataContract]
	[SDKObject]
	public class CommandDef : MenuItem
	{
		[DataMember]
		public CommandRefreshTypes RefreshStyle { get; set; }
		/// <summary>
		/// False means the command acts on a specific item, which lines up with NeedsAnObject being
		/// true.
		/// </summary>
		[DataMember]
		public bool IsListCommand { get; set; }
		[DataMember]
		public bool IsNavigationCommand { get; set; }	//defines this as a navigation command
		[DataMember]
		public bool NeedsAnObject { get; set; }
		[DataMember]
		public CommandIds CommandId { get; set; }
		/// <summary>
		/// May include a mnemonic marker, so strip it before showing the text anywhere that does
		/// not handle mnemonics.
		/// </summary>
		[DataMember]
		public string MenuEntryString { get; set; }		//Menu Entry Caption
		[DataMember]
		public string Tooltip { get; set; }
		[DataMember]
		public string StatusBarMessage { get; set; }
	}
	/// <summary>
	/// Carries no data of its own; MenuItemType on the base class is what marks it as a separator.
	/// </summary>
	[DataContract]
	[SDKObject]
	public class MenuSeparator : MenuItem
	{
	}
	/// <summary>
	/// Properties
	///		ItemCount is how many popups and/or commands are in the Item array
	///		MenuText is the menu text
	///		PopupId is the key for this popup as per the Client PopupMenuIds enum
	///		Items is the actual menu items (popups/commands) 
	///	    Icon is the menu icon (if any)
	///
	///	    CustomPopupId is the ID of the popup that contains this popup if any
	/// </summary>
	[DataContract]
	[SDKObject]
	public class MenuPopup : MenuItem
	{
		/// <summary>
		/// Should equal Items.Length; it is sent separately, so senders must keep the two in step
		/// or clients that loop on the count will misread the array.
		/// </summary>
		[DataMember]
		public int ItemCount { get; set; }
		[DataMember]
		public string MenuText { get; set; }
		/// <summary>
		/// Elements are typed as the base MenuItem but may be CommandDef, MenuSeparator or nested
		/// MenuPopup, so the serialiser must be able to carry the concrete type for nested menus to
		/// survive the round trip.
		/// </summary>
		[DataMember]
		public MenuItem[] Items { get; set; }
		[DataMember]
		public MenuPopupIds PopupId { get; set; }
		/// <summary>
		/// Text, not a MenuPopupIds value, so user-defined popups that have no fixed id can still
		/// be named as the parent.
		/// </summary>
		[DataMember]
		public string CustomPopupId { get; set; }
	}

	/// <summary>
	/// Used in the mail message import
	/// </summary>
	[DataContract]
	[SDKObject]
	public class EmailParticipant
	{
		[DataMember]
		public string MailType { get; set; }
		[DataMember]
		public string DisplayName { get; set; }
		[DataMember]
		public string MailAddress { get; set; }
	}
	/// <summary>
	/// Used in the mail message import
	/// </summary>
	[DataContract]
	[SDKObject]
	public class EmailAttachment
	{
		[DataMember]
		public string DisplayName { get; set; }
		[DataMember]
		public string InputFile { get; set; }
	}

	[DataContract]
	[SDKObject]
	public class InputDocument
	{
		#region input properties

		[DataMember]
		public string MessageId { get; set; }
		[DataMember]
		public string ConversationId { get; set; }
		[DataMember]
		public bool UpdateOfflineRecord { get; set; }
		[DataMember]
		public string CheckinAs { get; set; }

		#endregion

		[DataMember]
		public bool IsOfflineRecord { get; set; }

		/// <summary>
		/// Set together with IsOfflineRecord; UpdateOfflineRecord decides whether that existing
		/// offline record is changed instead of a new one being made.
		/// </summary>
		[DataMember]
		public OfflineRecordRef OfflineRecord { get; set; }
		[DataMember]
		public long AlreadyInStoreSize { get; set; }
		[DataMember]
		public string AlreadyInStoreExtension { get; set; }
		[DataMember]
		public string AlreadyInStoreID { get; set; }
		/// <summary>
		/// Used together with IsAlreadyInStore: the document is not uploaded again but taken from
		/// the store item this Uri and AlreadyInStoreID name.
		/// </summary>
		[DataMember]
		public long AlreadyInStoreUri { get; set; }
		[DataMember]
		public bool IsAlreadyInStore { get; set; }
		[DataMember]
		public string ExternalExtension { get; set; }
		[DataMember]
		public string ExternalStoreId { get; set; }
		/// <summary>
		/// When true, ExternalStoreId and ExternalExtension locate the content instead of an
		/// uploaded file.
		/// </summary>
		[DataMember]
		public bool IsExternalStoreItem { get; set; }
		[DataMember]
		public TrimDateTime ReceivedDate { get; set; }
		[DataMember]
		public TrimDateTime SentDate { get; set; }
		[DataMember]
		public string Content { get; set; }
		[DataMember]
		public string Subject { get; set; }
		/// <summary>
		/// When true, ReceivedDate and SentDate are in UTC and must not be shifted again from local
		/// time.
		/// </summary>
		[DataMember]
		public bool TimesAreUniversal { get; set; }
		[DataMember]
		public bool IsMailMessage { get; set; }
		[DataMember]
		public string Name { get; set; }
	}

	[DataContract]
	[SDKObject]
	public class ExtractDocument
	{
		#region input properties
		[DataMember]
		public string HTMLFooter { get; set; }
		[DataMember]
		public string HTMLHeader { get; set; }
		[DataMember]
		public string HighlightBackgroundColour { get; set; }
		[DataMember]
		public string HighlightForegroundColour { get; set; }
		/// <summary>
		/// Applied only when the document is converted to HTML; the two colour strings style the
		/// highlighted words.
		/// </summary>
		[DataMember]
		public string HighlightWords { get; set; }
		[DataMember]
		public bool ConvertToHTML { get; set; }
		[DataMember]
		public string CheckoutAs { get; set; }
		[DataMember]
		public bool IsTRIMMail { get; set; }
		/// <summary>
		/// Takes effect only when HasOleLinks is true, so linked files can travel in one zip.
		/// </summary>
		[DataMember]
		public bool ConvertToZipIfHasOleLinks { get; set; }
		[DataMember]
		public bool HasOleLinks { get; set; }
		[DataMember]
		public bool ForWebBrowserViewing { get; set; }
		[DataMember]
		public TrimDateTime FileDateTimeModified { get; set; }
		[DataMember]
		public long FileSize { get; set; }
		[DataMember]
		public string FileType { get; set; }
		[DataMember]
		public string FileName { get; set; }
		#endregion
	}
	#endregion

	#region SearchClauseDef Enum

	/// <summary>
	/// Definition of a Search Clause
	/// </summary>
	[DataContract]
	[SDKObject]
	public class SearchClauseDef
	{

		[DataMember]
		public bool NeedsSubQueryObjectTypeParameter { get; set; }
		/// <summary>
		/// When true, callers must supply an access-control type with the search;
		/// NeedsSubQueryObjectTypeParameter works the same way for a sub-query object type.
		/// </summary>
		[DataMember]
		public bool NeedsAccessControlTypeParameter { get; set; }
		[DataMember]
		public SearchParameterFormats SearchParameterFormat { get; set; }
		[DataMember]
		public SearchClauseGroup MethodGroup { get; set; }
		[DataMember]
		public PropertyIds BasedOnProperty { get; set; }
		/// <summary>
		/// Restricts the clause to a single object type; ObjectTypeParameter, by contrast, is the
		/// type of object the clause takes as its argument.
		/// </summary>
		[DataMember]
		public BaseObjectTypes OnlyForType { get; set; }
		[DataMember]
		public string Caption { get; set; }
		[DataMember]
		public string InternalName { get; set; }
		[DataMember]
		public Icons Icon { get; set; }
		[DataMember]
		public string Name { get; set; }
		[DataMember]
		public SearchClauseIds Id { get; set; }
		[DataMember]
		public bool CanSort { get; set; }
		[DataMember]
		public BaseObjectTypes ObjectTypeParameter { get; set; }
		[DataMember]
		public string ToolTip { get; set; }
		[DataMember]
		public string ParametersTooltip { get; set; }
		[DataMember]
		public string SortToolTip { get; set; }
		[DataMember]
		public string DefaultValue { get; set; }
		[DataMember]
		public AllEnumerations EnumTypeParameter { get; set; }
		/// <summary>
		/// A blocked clause should not be offered to users even though it is still defined.
		/// </summary>
		[DataMember]
		public bool IsBlocked { get; set; }
	}

	#endregion

	#endregion
}
