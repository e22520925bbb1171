/*
 * Describes a lookup item as a serializable main-object reference of type LookupItem. Each getter
 * gives its backing field and a key to the inherited setPropertyValue, stores the returned value
 * in the field and returns it, while each setter just assigns the field. The three access-control
 * members use string keys and have no ApiMember attribute. Two of them serialize without the
 * LookupItem prefix, so their wire names match the ones in LookupSetRef. All other members use
 * PropertyIds keys and LookupItem-prefixed names.
 */
using IXVEVO.GARROLOR.Service;
using System.Runtime.Serialization;
using ServiceStack;
using System.Xml.Serialization;

namespace IXVEVO.GARROLOR.ServiceModel
{
	[DataContract]
	public class LookupItemRef : TrimMainObjectRef	
	{
		/// <summary>
		/// Returns BaseObjectTypes.LookupItem for the base class's abstract hook. Copying this
		/// class for another type without changing this value would leave the copy reporting
		/// LookupItem.
		/// </summary>
		protected override BaseObjectTypes getTrimType() { return BaseObjectTypes.LookupItem; }

		/// <summary>
		/// AccessControlList
		/// </summary>
		[DataMember(Name="AccessControlList")]
		public TrimAccessControlList AccessControlList {
			get 
			{
				// Serialized as plain "AccessControlList", not with a LookupItem prefix. A client
				// that sends "LookupItemAccessControlList" will not bind to this member.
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
				// This member is a bare string array rather than a Trim wrapper, yet it still goes
				// through setPropertyValue with a string key, so that method must accept this type
				// too.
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
		[DataMember(Name="LookupItemAccessControl")]
		public TrimStringProperty AccessControl {
			get 
			{
				// Serialized as LookupItemAccessControl, which is prefixed unlike the two members
				// above. The key "AccessControl" is separate from "AccessControlList", so the two
				// values are stored independently.
				_accessControl = setPropertyValue(_accessControl, "AccessControl");
				return _accessControl;
			}
			set
			{
				_accessControl = value;
			}
		}

		/// <summary>
		/// Abbreviation
		/// </summary>
		[DataMember(Name="LookupItemAbbreviation")]
    	[ApiMember(Name="LookupItemAbbreviation", DataType="string", IsRequired=false)]
		public TrimStringProperty Abbreviation
		{
			get 
			{
				_abbreviation = setPropertyValue(_abbreviation, PropertyIds.LookupItemAbbreviation);
				return _abbreviation;
			}
			set
			{
				_abbreviation = value;
			}
		}

		/// <summary>
		/// Comments
		/// </summary>
		[DataMember(Name="LookupItemComments")]
    	[ApiMember(Name="LookupItemComments", DataType="string", IsRequired=false)]
		public TrimStringProperty Comments
		{
			get 
			{
				_comments = setPropertyValue(_comments, PropertyIds.LookupItemComments);
				return _comments;
			}
			set
			{
				_comments = value;
			}
		}

		/// <summary>
		/// Description
		/// </summary>
		[DataMember(Name="LookupItemDescription")]
    	[ApiMember(Name="LookupItemDescription", DataType="string", IsRequired=false,Verb="GET")]
		public TrimStringProperty Description
		{
			// Description, FullDescription and HasChildItems set Verb="GET", so the API metadata
			// lists them for GET requests only. Abbreviation, Comments, IconId, ItemNumber and
			// Name carry no verb restriction.
			get 
			{
				_description = setPropertyValue(_description, PropertyIds.LookupItemDescription);
				return _description;
			}
			set
			{
				_description = value;
			}
		}

		/// <summary>
		/// FullDescription
		/// </summary>
		[DataMember(Name="LookupItemFullDescription")]
    	[ApiMember(Name="LookupItemFullDescription", DataType="string", IsRequired=false,Verb="GET")]
		public TrimStringProperty FullDescription
		{
			get 
			{
				_fullDescription = setPropertyValue(_fullDescription, PropertyIds.LookupItemFullDescription);
				return _fullDescription;
			}
			set
			{
				_fullDescription = value;
			}
		}

		/// <summary>
		/// HasChildItems
		/// </summary>
		[DataMember(Name="LookupItemHasChildItems")]
    	[ApiMember(Name="LookupItemHasChildItems", DataType="boolean", IsRequired=false,Verb="GET")]
		public TrimProperty<bool> HasChildItems
		{
			get 
			{
				_hasChildItems = setPropertyValue(_hasChildItems, PropertyIds.LookupItemHasChildItems);
				return _hasChildItems;
			}
			set
			{
				_hasChildItems = value;
			}
		}

		/// <summary>
		/// IconId
		/// </summary>
		[DataMember(Name="LookupItemIconId")]
    	[ApiMember(Name="LookupItemIconId", DataType="string", IsRequired=false)]
    	[ApiAllowableValues("LookupItemIconId", typeof(Icons))]
		public TrimProperty<Icons> IconId
		{
			// The value is typed as the Icons enum, and ApiAllowableValues exposes that enum's
			// names while DataType says "string".
			get 
			{
				_iconId = setPropertyValue(_iconId, PropertyIds.LookupItemIconId);
				return _iconId;
			}
			set
			{
				_iconId = value;
			}
		}

		/// <summary>
		/// ItemNumber
		/// </summary>
		[DataMember(Name="LookupItemItemNumber")]
    	[ApiMember(Name="LookupItemItemNumber", DataType="integer", IsRequired=false)]
		public TrimProperty<long> ItemNumber
		{
			// The value is held as a long, but ApiMember documents it as "integer", so clients see
			// no distinction between 32- and 64-bit numbers.
			get 
			{
				_itemNumber = setPropertyValue(_itemNumber, PropertyIds.LookupItemItemNumber);
				return _itemNumber;
			}
			set
			{
				_itemNumber = value;
			}
		}

		/// <summary>
		/// Name
		/// </summary>
		[DataMember(Name="LookupItemName")]
    	[ApiMember(Name="LookupItemName", DataType="string", IsRequired=false)]
		public TrimStringProperty Name
		{
			get 
			{
				_name = setPropertyValue(_name, PropertyIds.LookupItemName);
				return _name;
			}
			set
			{
				_name = value;
			}
		}

		// Declare all private variables ..
		TrimAccessControlList _accessControlList;
		/// <summary>
		/// This is the only backing field that is a plain array. Like the wrappers, it starts null
		/// and is replaced on each read by what setPropertyValue returns.
		/// </summary>
		string[] _allowedAccessControls;
		TrimStringProperty _accessControl;
		TrimStringProperty _abbreviation;
		TrimStringProperty _comments;
		TrimStringProperty _description;
		TrimStringProperty _fullDescription;
		TrimProperty<bool> _hasChildItems;
		TrimProperty<Icons> _iconId;
		TrimProperty<long> _itemNumber;
		TrimStringProperty _name;
	}
}
