/*
 * Describes a lookup set as a serializable main-object reference of type LookupSet. Its members
 * are flags and limits on the items the set holds, along with name, notes, icon and display style.
 * Each getter passes its backing field and a key to the inherited setPropertyValue, writes the
 * result back and returns it, while setters only assign. The three access-control members repeat
 * the layout of LookupItemRef: string keys, no ApiMember, and the first two serialized without a
 * prefix. Every other member uses a PropertyIds key and a LookupSet-prefixed name. Nothing in the
 * class links one member to another, so each value is read and written on its own.
 */
using IXVEVO.GARROLOR.Service;
using System.Runtime.Serialization;
using ServiceStack;
using System.Xml.Serialization;

namespace IXVEVO.GARROLOR.ServiceModel
{
	[DataContract]
	public class LookupSetRef : TrimMainObjectRef	
	{
		/// <summary>
		/// Returns BaseObjectTypes.LookupSet for the base class's abstract hook. It is the only
		/// member that fixes which object type this reference stands for.
		/// </summary>
		protected override BaseObjectTypes getTrimType() { return BaseObjectTypes.LookupSet; }

		/// <summary>
		/// AccessControlList
		/// </summary>
		[DataMember(Name="AccessControlList")]
		public TrimAccessControlList AccessControlList {
			get 
			{
				// The wire name "AccessControlList" has no LookupSet prefix and is identical to
				// the one in LookupItemRef. A serializer that sees both types therefore finds the
				// same key in each.
				_accessControlList = setPropertyValue(_accessControlList, "AccessControlList");
				return _accessControlList;
			}
			set
			{
				_accessControlList = value;
			}
		}

		/// <summary>
		/// AllowedAccessControls
		/// </summary>
		[DataMember(Name="AllowedAccessControls")]
		public string[] AllowedAccessControls {
			get 
			{
				// Same string-array pattern as in LookupItemRef. The value goes through
				// setPropertyValue under the key "AllowedAccessControls".
				_allowedAccessControls = setPropertyValue(_allowedAccessControls, "AllowedAccessControls");
				return _allowedAccessControls;
			}
			set
			{
				_allowedAccessControls = value;
			}
		}

		/// <summary>
		/// AccessControl
		/// </summary>
		[DataMember(Name="LookupSetAccessControl")]
		public TrimStringProperty AccessControl {
			get 
			{
				// The key "AccessControl" is distinct from "AccessControlList", so this string and
				// the list above are stored and serialized independently.
				_accessControl = setPropertyValue(_accessControl, "AccessControl");
				return _accessControl;
			}
			set
			{
				_accessControl = value;
			}
		}

		/// <summary>
		/// IconId
		/// </summary>
		[DataMember(Name="LookupSetIconId")]
    	[ApiMember(Name="LookupSetIconId", DataType="string", IsRequired=false)]
    	[ApiAllowableValues("LookupSetIconId", typeof(Icons))]
		public TrimProperty<Icons> IconId
		{
			get 
			{
				// Typed as Icons. ApiAllowableValues lists the enum's names, and ApiMember reports
				// the type as "string".
				_iconId = setPropertyValue(_iconId, PropertyIds.LookupSetIconId);
				return _iconId;
			}
			set
			{
				_iconId = value;
			}
		}

		/// <summary>
		/// IsUsedByAdditionalFields
		/// </summary>
		[DataMember(Name="LookupSetIsUsedByAdditionalFields")]
    	[ApiMember(Name="LookupSetIsUsedByAdditionalFields", DataType="string", IsRequired=false,Verb="GET")]
		public TrimStringProperty IsUsedByAdditionalFields
		{
			get 
			{
				// Although the name reads like a flag, the value is a TrimStringProperty
				// documented as "string". It is marked Verb="GET", so the metadata shows it for
				// GET requests only.
				_isUsedByAdditionalFields = setPropertyValue(_isUsedByAdditionalFields, PropertyIds.LookupSetIsUsedByAdditionalFields);
				return _isUsedByAdditionalFields;
			}
			set
			{
				_isUsedByAdditionalFields = value;
			}
		}

		/// <summary>
		/// ItemDisplayStyle
		/// </summary>
		[DataMember(Name="LookupSetItemDisplayStyle")]
    	[ApiMember(Name="LookupSetItemDisplayStyle", DataType="string", IsRequired=false)]
    	[ApiAllowableValues("LookupSetItemDisplayStyle", typeof(LookupItemFieldStyle))]
		public TrimProperty<LookupItemFieldStyle> ItemDisplayStyle
		{
			get 
			{
				// Holds a LookupItemFieldStyle enum value. The allowed names shown to clients come
				// from that enum through ApiAllowableValues.
				_itemDisplayStyle = setPropertyValue(_itemDisplayStyle, PropertyIds.LookupSetItemDisplayStyle);
				return _itemDisplayStyle;
			}
			set
			{
				_itemDisplayStyle = value;
			}
		}

		/// <summary>
		/// ItemsHaveComments
		/// </summary>
		[DataMember(Name="LookupSetItemsHaveComments")]
    	[ApiMember(Name="LookupSetItemsHaveComments", DataType="boolean", IsRequired=false)]
		public TrimProperty<bool> ItemsHaveComments
		{
			get 
			{
				// ItemsHaveComments, ItemsHaveHierarchy, ItemsHaveLongValue and
				// ItemsHaveShortValue are independent boolean wrappers, each with its own
				// PropertyIds key.
				_itemsHaveComments = setPropertyValue(_itemsHaveComments, PropertyIds.LookupSetItemsHaveComments);
				return _itemsHaveComments;
			}
			set
			{
				_itemsHaveComments = value;
			}
		}

		/// <summary>
		/// ItemsHaveHierarchy
		/// </summary>
		[DataMember(Name="LookupSetItemsHaveHierarchy")]
    	[ApiMember(Name="LookupSetItemsHaveHierarchy", DataType="boolean", IsRequired=false)]
		public TrimProperty<bool> ItemsHaveHierarchy
		{
			get 
			{
				_itemsHaveHierarchy = setPropertyValue(_itemsHaveHierarchy, PropertyIds.LookupSetItemsHaveHierarchy);
				return _itemsHaveHierarchy;
			}
			set
			{
				_itemsHaveHierarchy = value;
			}
		}

		/// <summary>
		/// ItemsHaveLongValue
		/// </summary>
		[DataMember(Name="LookupSetItemsHaveLongValue")]
    	[ApiMember(Name="LookupSetItemsHaveLongValue", DataType="boolean", IsRequired=false)]
		public TrimProperty<bool> ItemsHaveLongValue
		{
			get 
			{
				// Setting this flag does not touch LongValueMaxLength, and setting the length does
				// not set the flag. Any consistency between the two has to come from the caller or
				// from setPropertyValue.
				_itemsHaveLongValue = setPropertyValue(_itemsHaveLongValue, PropertyIds.LookupSetItemsHaveLongValue);
				return _itemsHaveLongValue;
			}
			set
			{
				_itemsHaveLongValue = value;
			}
		}

		/// <summary>
		/// ItemsHaveShortValue
		/// </summary>
		[DataMember(Name="LookupSetItemsHaveShortValue")]
    	[ApiMember(Name="LookupSetItemsHaveShortValue", DataType="boolean", IsRequired=false)]
		public TrimProperty<bool> ItemsHaveShortValue
		{
			get 
			{
				_itemsHaveShortValue = setPropertyValue(_itemsHaveShortValue, PropertyIds.LookupSetItemsHaveShortValue);
				return _itemsHaveShortValue;
			}
			set
			{
				_itemsHaveShortValue = value;
			}
		}

		/// <summary>
		/// LongValueMaxLength
		/// </summary>
		[DataMember(Name="LookupSetLongValueMaxLength")]
    	[ApiMember(Name="LookupSetLongValueMaxLength", DataType="integer", IsRequired=false)]
		public TrimProperty<int> LongValueMaxLength
		{
			get 
			{
				// An int wrapper documented as "integer", whereas LookupItemRef.ItemNumber uses a
				// long for the same documented type.
				_longValueMaxLength = setPropertyValue(_longValueMaxLength, PropertyIds.LookupSetLongValueMaxLength);
				return _longValueMaxLength;
			}
			set
			{
				_longValueMaxLength = value;
			}
		}

		/// <summary>
		/// LookupSetType
		/// </summary>
		[DataMember(Name="LookupSetLookupSetType")]
    	[ApiMember(Name="LookupSetLookupSetType", DataType="string", IsRequired=false)]
    	[ApiAllowableValues("LookupSetLookupSetType", typeof(LookupSetType))]
		public TrimProperty<LookupSetType> LookupSetType
		{
			// The property shares its name with the enum LookupSetType. In the type positions
			// above, the generic argument and typeof, the name resolves to the enum. Renaming
			// either the property or the enum changes what those positions refer to.
			get 
			{
				_lookupSetType = setPropertyValue(_lookupSetType, PropertyIds.LookupSetLookupSetType);
				return _lookupSetType;
			}
			set
			{
				_lookupSetType = value;
			}
		}

		/// <summary>
		/// Name
		/// </summary>
		[DataMember(Name="LookupSetName")]
    	[ApiMember(Name="LookupSetName", DataType="string", IsRequired=true)]
		public TrimStringProperty Name
		{
			get 
			{
				// Name is the only member of this class with IsRequired=true, but that affects
				// only the API metadata. A null value assigned here is still stored.
				_name = setPropertyValue(_name, PropertyIds.LookupSetName);
				return _name;
			}
			set
			{
				_name = value;
			}
		}

		/// <summary>
		/// Notes
		/// </summary>
		[DataMember(Name="LookupSetNotes")]
    	[ApiMember(Name="LookupSetNotes", DataType="string", IsRequired=false)]
		public TrimStringProperty Notes
		{
			get 
			{
				// Notes and Name are both string wrappers keyed by PropertyIds. Only Name is
				// marked required.
				_notes = setPropertyValue(_notes, PropertyIds.LookupSetNotes);
				return _notes;
			}
			set
			{
				_notes = value;
			}
		}

		/// <summary>
		/// OnlySelectLowestLevel
		/// </summary>
		[DataMember(Name="LookupSetOnlySelectLowestLevel")]
    	[ApiMember(Name="LookupSetOnlySelectLowestLevel", DataType="boolean", IsRequired=false)]
		public TrimProperty<bool> OnlySelectLowestLevel
		{
			get 
			{
				// A boolean wrapper with no verb restriction, so it is documented for every verb.
				_onlySelectLowestLevel = setPropertyValue(_onlySelectLowestLevel, PropertyIds.LookupSetOnlySelectLowestLevel);
				return _onlySelectLowestLevel;
			}
			set
			{
				_onlySelectLowestLevel = value;
			}
		}

		/// <summary>
		/// ShortValueIsNumeric
		/// </summary>
		[DataMember(Name="LookupSetShortValueIsNumeric")]
    	[ApiMember(Name="LookupSetShortValueIsNumeric", DataType="boolean", IsRequired=false)]
		public TrimProperty<bool> ShortValueIsNumeric
		{
			get 
			{
				// ShortValueIsNumeric and ShortValueMaxLength are stored separately from
				// ItemsHaveShortValue. Setting one does not change the others.
				_shortValueIsNumeric = setPropertyValue(_shortValueIsNumeric, PropertyIds.LookupSetShortValueIsNumeric);
				return _shortValueIsNumeric;
			}
			set
			{
				_shortValueIsNumeric = value;
			}
		}

		/// <summary>
		/// ShortValueMaxLength
		/// </summary>
		[DataMember(Name="LookupSetShortValueMaxLength")]
    	[ApiMember(Name="LookupSetShortValueMaxLength", DataType="integer", IsRequired=false)]
		public TrimProperty<int> ShortValueMaxLength
		{
			get 
			{
				// Like LongValueMaxLength, this is an int wrapper, and nothing here bounds its
				// range or checks it against the flag.
				_shortValueMaxLength = setPropertyValue(_shortValueMaxLength, PropertyIds.LookupSetShortValueMaxLength);
				return _shortValueMaxLength;
			}
			set
			{
				_shortValueMaxLength = value;
			}
		}

		// Declare all private variables ..
		TrimAccessControlList _accessControlList;
		/// <summary>
		/// The fields follow the same order as the properties above, one per property. Each starts
		/// null until it is assigned.
		/// </summary>
		string[] _allowedAccessControls;
		TrimStringProperty _accessControl;
		TrimProperty<Icons> _iconId;
		TrimStringProperty _isUsedByAdditionalFields;
		TrimProperty<LookupItemFieldStyle> _itemDisplayStyle;
		TrimProperty<bool> _itemsHaveComments;
		TrimProperty<bool> _itemsHaveHierarchy;
		TrimProperty<bool> _itemsHaveLongValue;
		TrimProperty<bool> _itemsHaveShortValue;
		TrimProperty<int> _longValueMaxLength;
		TrimProperty<LookupSetType> _lookupSetType;
		TrimStringProperty _name;
		TrimStringProperty _notes;
		TrimProperty<bool> _onlySelectLowestLevel;
		TrimProperty<bool> _shortValueIsNumeric;
		TrimProperty<int> _shortValueMaxLength;
	}
}
