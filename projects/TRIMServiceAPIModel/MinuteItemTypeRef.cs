using IXVEVO.GARROLOR.ServiceModel.Adapters;
using System;
using System.Runtime.Serialization;
using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// This is a main object reference like MinuteItemRef. Only members marked DataMember are
    /// serialized, under the names given there.
    /// </summary>
    [DataContract]
    public class MinuteItemTypeRef : TrimMainObjectRef
    {
        /// <summary>
        /// The first three fields are looked up by plain string keys rather than PropertyIds
        /// members, so renaming a key changes what the getter asks for.
        /// </summary>
        private IXVEVO.GARROLOR.ServiceModel.TrimAccessControlList _accessControlList;
        private String[] _allowedAccessControls;
        private IXVEVO.GARROLOR.ServiceModel.TrimStringProperty _accessControl;
        private IXVEVO.GARROLOR.ServiceModel.TrimDateTime _docDateModified;
        private IXVEVO.GARROLOR.ServiceModel.TrimStringProperty _docExtension;
        private IXVEVO.GARROLOR.ServiceModel.TrimProperty<long> _docSize;
        private IXVEVO.GARROLOR.ServiceModel.TrimStringProperty _docStoreId;
        private IXVEVO.GARROLOR.ServiceModel.TrimStringProperty _name;

        /// <summary>
        /// Gets the object's TRIM base object type.
        /// </summary>
        /// <value>
        /// The type of the base object as defined by the appropriate BaseObjectTypes enumeration.
        /// </value>
        protected override global::IXVEVO.GARROLOR.ServiceModel.BaseObjectTypes getTrimType()
        {
            // Identifies this contract as a minute item type for the base class.
            return global::IXVEVO.GARROLOR.ServiceModel.BaseObjectTypes.MinuteItemType;
        }

		/// <summary>
        /// Gets or sets the access control list of the RecordType instance.
        /// </summary>
        /// <value>
        /// The 'AccessControlList' property of the MinuteItemType RecordType instance.
        /// </value>
		[DataMember(Name="AccessControlList")]
		public IXVEVO.GARROLOR.ServiceModel.TrimAccessControlList AccessControlList 
		{ 
			// There is no ApiMember on this property, so it is serialized but does not appear in
			// the generated API docs.
			get 
			{
				// The key is the literal "AccessControlList", and the wire name is unprefixed,
				// unlike the other members of this type.
				_accessControlList = setPropertyValue(_accessControlList, "AccessControlList");
				return this._accessControlList;
			}
			set { this._accessControlList = value; }
		}

		/// <summary>
        /// Gets or sets the names of controls that have been set on this RecordType instance that the user is allowed to set/change.
        /// </summary>
        /// <value>
        /// The 'AllowedAccessControls' property of the MinuteItemType RecordType instance.
        /// </value>
		[DataMember(Name="AllowedAccessControls")]
		public String[] AllowedAccessControls 
		{ 
			get 
			{
				// Arrays go through the same setPropertyValue path as the wrapped properties. The
				// returned array replaces the cached one on every read.
				_allowedAccessControls = setPropertyValue(_allowedAccessControls, "AllowedAccessControls");
				return this._allowedAccessControls;
			}
			set { this._allowedAccessControls = value; }
		}

		/// <summary>
        /// Gets or sets the access control to be applied to the record.
        /// </summary>
        /// <value>
        /// The 'AccessControl' property of the MinuteItemType RecordType instance.
        /// </value>
		[DataMember(Name="MinuteItemTypeAccessControl")]
		public IXVEVO.GARROLOR.ServiceModel.TrimStringProperty AccessControl 
		{ 
			// The wire name is "MinuteItemTypeAccessControl", but the lookup key is the bare
			// "AccessControl"; the two must not be confused.
			get 
			{
				this._accessControl = base.setPropertyValue(this._accessControl, "AccessControl");
				return this._accessControl;
			}
			set { this._accessControl = value; }
		}

		/// <summary>
        /// Gets or sets the date of last file modification of the minute item type within the document store.
        /// </summary>
        /// <value>
        /// The 'DocDateModified' property of the MinuteItemType RecordType instance.
        /// </value>
		[DataMember(Name="MinuteItemTypeDocDateModified")]
        [ApiMember(Name="MinuteItemTypeDocDateModified", DataType="object", IsRequired=false, Verb="GET")]
		public IXVEVO.GARROLOR.ServiceModel.TrimDateTime DocDateModified 
		{ 
			get 
			{
				// Verb="GET" marks this member as read-only in the docs.
				this._docDateModified = base.setPropertyValue(this._docDateModified, global::IXVEVO.GARROLOR.ServiceModel.PropertyIds.MinuteItemTypeDocDateModified);
				return this._docDateModified;
			}
			set { this._docDateModified = value; }
		}

		/// <summary>
        /// Gets or sets the file extension of the minute item type within the document store.
        /// </summary>
        /// <value>
        /// The 'DocExtension' property of the MinuteItemType RecordType instance.
        /// </value>
		[DataMember(Name="MinuteItemTypeDocExtension")]
        [ApiMember(Name="MinuteItemTypeDocExtension", DataType="string", IsRequired=false, Verb="GET")]
		public IXVEVO.GARROLOR.ServiceModel.TrimStringProperty DocExtension 
		{ 
			get 
			{
				this._docExtension = base.setPropertyValue(this._docExtension, global::IXVEVO.GARROLOR.ServiceModel.PropertyIds.MinuteItemTypeDocExtension);
				return this._docExtension;
			}
			set { this._docExtension = value; }
		}

		/// <summary>
        /// Gets or sets the size (in bytes) of the item within the document store.
        /// </summary>
        /// <value>
        /// The 'DocSize' property of the MinuteItemType RecordType instance.
        /// </value>
		[DataMember(Name="MinuteItemTypeDocSize")]
        [ApiMember(Name="MinuteItemTypeDocSize", DataType="integer", IsRequired=false, Verb="GET")]
		public IXVEVO.GARROLOR.ServiceModel.TrimProperty<long> DocSize 
		{ 
			get 
			{
				this._docSize = base.setPropertyValue(this._docSize, global::IXVEVO.GARROLOR.ServiceModel.PropertyIds.MinuteItemTypeDocSize);
				return this._docSize;
			}
			set { this._docSize = value; }
		}

		/// <summary>
        /// Gets or sets the file ID of the file in the document store.
        /// </summary>
        /// <value>
        /// The 'DocStoreId' property of the MinuteItemType RecordType instance.
        /// </value>
		[DataMember(Name="MinuteItemTypeDocStoreId")]
        [ApiMember(Name="MinuteItemTypeDocStoreId", DataType="string", IsRequired=false, Verb="GET")]
		public IXVEVO.GARROLOR.ServiceModel.TrimStringProperty DocStoreId 
		{ 
			get 
			{
				this._docStoreId = base.setPropertyValue(this._docStoreId, global::IXVEVO.GARROLOR.ServiceModel.PropertyIds.MinuteItemTypeDocStoreId);
				return this._docStoreId;
			}
			set { this._docStoreId = value; }
		}

		/// <summary>
        /// Gets or sets the name of the minute item type.
        /// </summary>
        /// <value>
        /// The 'Name' property of the MinuteItemType RecordType instance.
        /// </value>
		[DataMember(Name="MinuteItemTypeName")]
        [ApiMember(Name="MinuteItemTypeName", DataType="string", IsRequired=true)]
		public IXVEVO.GARROLOR.ServiceModel.TrimStringProperty Name 
		{ 
			// IsRequired=true documents the name as mandatory, unlike the other members of this
			// type.
			get 
			{
				this._name = base.setPropertyValue(this._name, global::IXVEVO.GARROLOR.ServiceModel.PropertyIds.MinuteItemTypeName);
				return this._name;
			}
			set { this._name = value; }
		}
    }
}
