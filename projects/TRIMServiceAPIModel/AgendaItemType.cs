using System.Collections.Generic;
using System.Runtime.Serialization;
using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// AgendaItemType API Model Class implementation
	/// </summary>
    [Route("/AgendaItemType", "POST")]
	[Api("Update a AgendaItemType object.", BodyParameter = 0)]
    [DataContract]
    public class AgendaItemType : TrimMainObject, IReturn<AgendaItemTypesResponse> , ITrimAccessControl
    {
        /// <summary>
        /// Must stay AgendaItemType so the base class treats instances as agenda item types and not
        /// as agenda items.
        /// </summary>
        protected override BaseObjectTypes getTrimType()
        {
            return BaseObjectTypes.AgendaItemType;
        }

        List<AgendaItemTypeAttachment> _childAttachments;
        [DataMember(Name = "ChildAttachments")]
        public List<AgendaItemTypeAttachment> ChildAttachments 
            { 
            get 
            {
                // Same string keys as on AgendaItem; the element type here is
                // AgendaItemTypeAttachment, so the two attachment lists are not interchangeable.
                _childAttachments = setPropertyValue(_childAttachments, "ChildAttachments");
                return (_childAttachments);
            }
            set { _childAttachments = value; }
        }

        TrimAccessControlList _accessControlList;
        [DataMember(Name = "AccessControlList")]
        public TrimAccessControlList AccessControlList
        {
            get
            {
                _accessControlList = setPropertyValue(_accessControlList, "AccessControlList");
                return (_accessControlList);
            }
            set { _accessControlList = value; }
        }

        string[] _allowedAccessControls;
        [DataMember(Name = "AllowedAccessControls")]
        public string[] AllowedAccessControls
        {
            get
            {
                _allowedAccessControls = setPropertyValue(_allowedAccessControls, "AllowedAccessControls");
                return (_allowedAccessControls);
            }
            set { _allowedAccessControls = value; }
        }

                        TrimStringProperty _accessControl;

        /// <summary>
        /// Gets or sets the value for the AccessControl property of a AgendaItemType
        /// </summary>
        [DataMember(Name = "AgendaItemTypeAccessControl")]
        public TrimStringProperty AccessControl 
        { 
            get
            {
                // Read under the key "AccessControl" but written to the wire as
                // "AgendaItemTypeAccessControl"; keep both names in step.
                _accessControl = setPropertyValue(_accessControl, "AccessControl");
                return _accessControl;
            }
            set { _accessControl = value;}
        }
        MinuteItemTypeRef _defaultMinuteItemType;

        /// <summary>
        /// Gets or sets the value for the DefaultMinuteItemType property of a AgendaItemType
        /// </summary>
        [DataMember(Name = "AgendaItemTypeDefaultMinuteItemType")]
        [ApiMember(Name = "AgendaItemTypeDefaultMinuteItemType", DataType = "object", IsRequired = false)]
        public MinuteItemTypeRef DefaultMinuteItemType 
        { 
            get
            {
                _defaultMinuteItemType = setPropertyValue(_defaultMinuteItemType, PropertyIds.AgendaItemTypeDefaultMinuteItemType);
                return _defaultMinuteItemType;
            }
            set { _defaultMinuteItemType = value;}
        }
        TrimDateTime _docDateModified;

        /// <summary>
        /// Gets or sets the value for the DocDateModified property of a AgendaItemType
        /// </summary>
        [DataMember(Name = "AgendaItemTypeDocDateModified")]
        [ApiMember(Name = "AgendaItemTypeDocDateModified", DataType = "object", IsRequired = false, Verb = "GET")]
        public TrimDateTime DocDateModified 
        { 
            get
            {
                _docDateModified = setPropertyValue(_docDateModified, PropertyIds.AgendaItemTypeDocDateModified);
                return _docDateModified;
            }
            set { _docDateModified = value;}
        }
                        TrimStringProperty _docExtension;

        /// <summary>
        /// Gets or sets the value for the DocExtension property of a AgendaItemType
        /// </summary>
        [DataMember(Name = "AgendaItemTypeDocExtension")]
        [ApiMember(Name = "AgendaItemTypeDocExtension", DataType = "string", IsRequired = false, Verb = "GET")]
        public TrimStringProperty DocExtension 
        { 
            get
            {
                _docExtension = setPropertyValue(_docExtension, PropertyIds.AgendaItemTypeDocExtension);
                return _docExtension;
            }
            set { _docExtension = value;}
        }
        TrimProperty<long> _docSize;

        /// <summary>
        /// Gets or sets the value for the DocSize property of a AgendaItemType
        /// </summary>
        [DataMember(Name = "AgendaItemTypeDocSize")]
        [ApiMember(Name = "AgendaItemTypeDocSize", DataType = "integer", IsRequired = false, Verb = "GET")]
        public TrimProperty<long> DocSize 
        { 
            get
            {
                _docSize = setPropertyValue(_docSize, PropertyIds.AgendaItemTypeDocSize);
                return _docSize;
            }
            set { _docSize = value;}
        }
        ElectronicStoreRef _docStore;

        /// <summary>
        /// Gets or sets the value for the DocStore property of a AgendaItemType
        /// </summary>
        [DataMember(Name = "AgendaItemTypeDocStore")]
        [ApiMember(Name = "AgendaItemTypeDocStore", DataType = "object", IsRequired = false, Verb = "GET")]
        public ElectronicStoreRef DocStore 
        { 
            get
            {
                _docStore = setPropertyValue(_docStore, PropertyIds.AgendaItemTypeDocStore);
                return _docStore;
            }
            set { _docStore = value;}
        }
                        TrimStringProperty _docStoreId;

        /// <summary>
        /// Gets or sets the value for the DocStoreId property of a AgendaItemType
        /// </summary>
        [DataMember(Name = "AgendaItemTypeDocStoreId")]
        [ApiMember(Name = "AgendaItemTypeDocStoreId", DataType = "string", IsRequired = false, Verb = "GET")]
        public TrimStringProperty DocStoreId 
        { 
            get
            {
                _docStoreId = setPropertyValue(_docStoreId, PropertyIds.AgendaItemTypeDocStoreId);
                return _docStoreId;
            }
            set { _docStoreId = value;}
        }
                        /// <summary>
                        /// LastNumber is carried as a string, not an integer, so callers must not
                        /// assume it parses as a number.
                        /// </summary>
                        TrimStringProperty _lastNumber;

        /// <summary>
        /// Gets or sets the value for the LastNumber property of a AgendaItemType
        /// </summary>
        [DataMember(Name = "AgendaItemTypeLastNumber")]
        [ApiMember(Name = "AgendaItemTypeLastNumber", DataType = "string", IsRequired = false)]
        public TrimStringProperty LastNumber 
        { 
            get
            {
                _lastNumber = setPropertyValue(_lastNumber, PropertyIds.AgendaItemTypeLastNumber);
                return _lastNumber;
            }
            set { _lastNumber = value;}
        }
        TrimStringProperty _name;

        /// <summary>
        /// Gets or sets the value for the Name property of a AgendaItemType
        /// </summary>
        [DataMember(Name = "AgendaItemTypeName")]
        [ApiMember(Name = "AgendaItemTypeName", DataType = "string", IsRequired = true)]
        public TrimStringProperty Name 
        { 
            get
            {
                _name = setPropertyValue(_name, PropertyIds.AgendaItemTypeName);
                return _name;
            }
            set { _name = value;}
        }
        LocationRef _needsApprovalBy;

        /// <summary>
        /// Gets or sets the value for the NeedsApprovalBy property of a AgendaItemType
        /// </summary>
        [DataMember(Name = "AgendaItemTypeNeedsApprovalBy")]
        [ApiMember(Name = "AgendaItemTypeNeedsApprovalBy", DataType = "object", IsRequired = false)]
        public LocationRef NeedsApprovalBy 
        { 
            get
            {
                _needsApprovalBy = setPropertyValue(_needsApprovalBy, PropertyIds.AgendaItemTypeNeedsApprovalBy);
                return _needsApprovalBy;
            }
            set { _needsApprovalBy = value;}
        }
                        TrimStringProperty _numberPattern;

        /// <summary>
        /// Gets or sets the value for the NumberPattern property of a AgendaItemType
        /// </summary>
        [DataMember(Name = "AgendaItemTypeNumberPattern")]
        [ApiMember(Name = "AgendaItemTypeNumberPattern", DataType = "string", IsRequired = false)]
        public TrimStringProperty NumberPattern 
        { 
            get
            {
                _numberPattern = setPropertyValue(_numberPattern, PropertyIds.AgendaItemTypeNumberPattern);
                return _numberPattern;
            }
            set { _numberPattern = value;}
        }
        LocationRef _owner;

        /// <summary>
        /// Gets or sets the value for the Owner property of a AgendaItemType
        /// </summary>
        [DataMember(Name = "AgendaItemTypeOwner")]
        [ApiMember(Name = "AgendaItemTypeOwner", DataType = "object", IsRequired = true)]
        public LocationRef Owner 
        { 
            get
            {
                _owner = setPropertyValue(_owner, PropertyIds.AgendaItemTypeOwner);
                return _owner;
            }
            set { _owner = value;}
        }
    }
}
