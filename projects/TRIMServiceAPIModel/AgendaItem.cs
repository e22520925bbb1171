using System.Collections.Generic;
using System.Runtime.Serialization;
using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// AgendaItem API Model Class implementation
	/// </summary>
    [Route("/AgendaItem", "POST")]
	[Api("Update a AgendaItem object.", BodyParameter = 0)]
    [DataContract]
    public class AgendaItem : TrimMainObject, IReturn<AgendaItemsResponse> , ITrimAccessControl
    {
        /// <summary>
        /// The value returned here picks which object type the base class treats this instance as,
        /// so it must stay AgendaItem for this class to be routed and serialised as an agenda item.
        /// </summary>
        protected override BaseObjectTypes getTrimType()
        {
            return BaseObjectTypes.AgendaItem;
        }

        /// <summary>
        /// Child attachments, the access control list and the allowed controls are looked up by a
        /// plain string key rather than a PropertyIds entry, so the key text must match what the
        /// base class expects.
        /// </summary>
        List<AgendaItemAttachment> _childAttachments;
        [DataMember(Name = "ChildAttachments")]
        public List<AgendaItemAttachment> ChildAttachments 
            { 
            get 
            {
                // Each getter hands the current field to setPropertyValue and stores the result
                // back, so a value set earlier or read once is what later reads return.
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

                        /// <summary>
                        /// AccessControl is also looked up by the string "AccessControl", while its
                        /// wire name carries the AgendaItem prefix; changing either one alone
                        /// breaks the match.
                        /// </summary>
                        TrimStringProperty _accessControl;

        /// <summary>
        /// Gets or sets the value for the AccessControl property of a AgendaItem
        /// </summary>
        [DataMember(Name = "AgendaItemAccessControl")]
        public TrimStringProperty AccessControl 
        { 
            get
            {
                _accessControl = setPropertyValue(_accessControl, "AccessControl");
                return _accessControl;
            }
            set { _accessControl = value;}
        }
        TrimProperty<int> _agendaItemOrderNumber;

        /// <summary>
        /// Gets or sets the value for the AgendaItemOrderNumber property of a AgendaItem
        /// </summary>
        [DataMember(Name = "AgendaItemAgendaItemOrderNumber")]
        [ApiMember(Name = "AgendaItemAgendaItemOrderNumber", DataType = "integer", IsRequired = false)]
        public TrimProperty<int> AgendaItemOrderNumber 
        { 
            get
            {
                // The property id and the wire name share the AgendaItem prefix; keep them paired
                // when renaming so the read lookup and the serialised field still refer to the
                // same value.
                _agendaItemOrderNumber = setPropertyValue(_agendaItemOrderNumber, PropertyIds.AgendaItemAgendaItemOrderNumber);
                return _agendaItemOrderNumber;
            }
            set { _agendaItemOrderNumber = value;}
        }
        TrimProperty<bool> _approved;

        /// <summary>
        /// Gets or sets the value for the Approved property of a AgendaItem
        /// </summary>
        [DataMember(Name = "AgendaItemApproved")]
        [ApiMember(Name = "AgendaItemApproved", DataType = "boolean", IsRequired = false, Verb = "GET")]
        public TrimProperty<bool> Approved 
        { 
            get
            {
                _approved = setPropertyValue(_approved, PropertyIds.AgendaItemApproved);
                return _approved;
            }
            set { _approved = value;}
        }
        AgendaItemRef _carriedForwardFromItem;

        /// <summary>
        /// Gets or sets the value for the CarriedForwardFromItem property of a AgendaItem
        /// </summary>
        [DataMember(Name = "AgendaItemCarriedForwardFromItem")]
        [ApiMember(Name = "AgendaItemCarriedForwardFromItem", DataType = "object", IsRequired = false, Verb = "GET")]
        public AgendaItemRef CarriedForwardFromItem 
        { 
            get
            {
                // CarriedForwardFromItem and ParentAgendaItem are both AgendaItemRef values and
                // can point at other agenda items.
                _carriedForwardFromItem = setPropertyValue(_carriedForwardFromItem, PropertyIds.AgendaItemCarriedForwardFromItem);
                return _carriedForwardFromItem;
            }
            set { _carriedForwardFromItem = value;}
        }
        /// <summary>
        /// DateApproved, DateSubmitted, NeedsApprovalBy, SubmittedBy and OutlineNumber have no verb
        /// set in their API help, unlike most members here.
        /// </summary>
        TrimDateTime _dateApproved;

        /// <summary>
        /// Gets or sets the value for the DateApproved property of a AgendaItem
        /// </summary>
        [DataMember(Name = "AgendaItemDateApproved")]
        [ApiMember(Name = "AgendaItemDateApproved", DataType = "object", IsRequired = false)]
        public TrimDateTime DateApproved 
        { 
            get
            {
                _dateApproved = setPropertyValue(_dateApproved, PropertyIds.AgendaItemDateApproved);
                return _dateApproved;
            }
            set { _dateApproved = value;}
        }
        TrimDateTime _dateSubmitted;

        /// <summary>
        /// Gets or sets the value for the DateSubmitted property of a AgendaItem
        /// </summary>
        [DataMember(Name = "AgendaItemDateSubmitted")]
        [ApiMember(Name = "AgendaItemDateSubmitted", DataType = "object", IsRequired = false)]
        public TrimDateTime DateSubmitted 
        { 
            get
            {
                _dateSubmitted = setPropertyValue(_dateSubmitted, PropertyIds.AgendaItemDateSubmitted);
                return _dateSubmitted;
            }
            set { _dateSubmitted = value;}
        }
        MinuteItemTypeRef _defaultMinuteItemType;

        /// <summary>
        /// Gets or sets the value for the DefaultMinuteItemType property of a AgendaItem
        /// </summary>
        [DataMember(Name = "AgendaItemDefaultMinuteItemType")]
        [ApiMember(Name = "AgendaItemDefaultMinuteItemType", DataType = "object", IsRequired = false, Verb = "GET")]
        public MinuteItemTypeRef DefaultMinuteItemType 
        { 
            get
            {
                _defaultMinuteItemType = setPropertyValue(_defaultMinuteItemType, PropertyIds.AgendaItemDefaultMinuteItemType);
                return _defaultMinuteItemType;
            }
            set { _defaultMinuteItemType = value;}
        }
        TrimStringProperty _description;

        /// <summary>
        /// Gets or sets the value for the Description property of a AgendaItem
        /// </summary>
        [DataMember(Name = "AgendaItemDescription")]
        [ApiMember(Name = "AgendaItemDescription", DataType = "string", IsRequired = true)]
        public TrimStringProperty Description 
        { 
            get
            {
                _description = setPropertyValue(_description, PropertyIds.AgendaItemDescription);
                return _description;
            }
            set { _description = value;}
        }
        TrimDateTime _docDateModified;

        /// <summary>
        /// Gets or sets the value for the DocDateModified property of a AgendaItem
        /// </summary>
        [DataMember(Name = "AgendaItemDocDateModified")]
        [ApiMember(Name = "AgendaItemDocDateModified", DataType = "object", IsRequired = false, Verb = "GET")]
        public TrimDateTime DocDateModified 
        { 
            get
            {
                _docDateModified = setPropertyValue(_docDateModified, PropertyIds.AgendaItemDocDateModified);
                return _docDateModified;
            }
            set { _docDateModified = value;}
        }
                        TrimStringProperty _docExtension;

        /// <summary>
        /// Gets or sets the value for the DocExtension property of a AgendaItem
        /// </summary>
        [DataMember(Name = "AgendaItemDocExtension")]
        [ApiMember(Name = "AgendaItemDocExtension", DataType = "string", IsRequired = false, Verb = "GET")]
        public TrimStringProperty DocExtension 
        { 
            get
            {
                _docExtension = setPropertyValue(_docExtension, PropertyIds.AgendaItemDocExtension);
                return _docExtension;
            }
            set { _docExtension = value;}
        }
        /// <summary>
        /// DocSize is a long, so sizes above the int range fit without overflow.
        /// </summary>
        TrimProperty<long> _docSize;

        /// <summary>
        /// Gets or sets the value for the DocSize property of a AgendaItem
        /// </summary>
        [DataMember(Name = "AgendaItemDocSize")]
        [ApiMember(Name = "AgendaItemDocSize", DataType = "integer", IsRequired = false, Verb = "GET")]
        public TrimProperty<long> DocSize 
        { 
            get
            {
                _docSize = setPropertyValue(_docSize, PropertyIds.AgendaItemDocSize);
                return _docSize;
            }
            set { _docSize = value;}
        }
        ElectronicStoreRef _docStore;

        /// <summary>
        /// Gets or sets the value for the DocStore property of a AgendaItem
        /// </summary>
        [DataMember(Name = "AgendaItemDocStore")]
        [ApiMember(Name = "AgendaItemDocStore", DataType = "object", IsRequired = false, Verb = "GET")]
        public ElectronicStoreRef DocStore 
        { 
            get
            {
                _docStore = setPropertyValue(_docStore, PropertyIds.AgendaItemDocStore);
                return _docStore;
            }
            set { _docStore = value;}
        }
                        TrimStringProperty _docStoreId;

        /// <summary>
        /// Gets or sets the value for the DocStoreId property of a AgendaItem
        /// </summary>
        [DataMember(Name = "AgendaItemDocStoreId")]
        [ApiMember(Name = "AgendaItemDocStoreId", DataType = "string", IsRequired = false, Verb = "GET")]
        public TrimStringProperty DocStoreId 
        { 
            get
            {
                _docStoreId = setPropertyValue(_docStoreId, PropertyIds.AgendaItemDocStoreId);
                return _docStoreId;
            }
            set { _docStoreId = value;}
        }
                        TrimStringProperty _expandedNumber;

        /// <summary>
        /// Gets or sets the value for the ExpandedNumber property of a AgendaItem
        /// </summary>
        [DataMember(Name = "AgendaItemExpandedNumber")]
        [ApiMember(Name = "AgendaItemExpandedNumber", DataType = "string", IsRequired = false, Verb = "GET")]
        public TrimStringProperty ExpandedNumber 
        { 
            get
            {
                _expandedNumber = setPropertyValue(_expandedNumber, PropertyIds.AgendaItemExpandedNumber);
                return _expandedNumber;
            }
            set { _expandedNumber = value;}
        }
        TrimProperty<bool> _isPending;

        /// <summary>
        /// Gets or sets the value for the IsPending property of a AgendaItem
        /// </summary>
        [DataMember(Name = "AgendaItemIsPending")]
        [ApiMember(Name = "AgendaItemIsPending", DataType = "boolean", IsRequired = false, Verb = "GET")]
        public TrimProperty<bool> IsPending 
        { 
            get
            {
                _isPending = setPropertyValue(_isPending, PropertyIds.AgendaItemIsPending);
                return _isPending;
            }
            set { _isPending = value;}
        }
        TrimProperty<bool> _isSection;

        /// <summary>
        /// Gets or sets the value for the IsSection property of a AgendaItem
        /// </summary>
        [DataMember(Name = "AgendaItemIsSection")]
        [ApiMember(Name = "AgendaItemIsSection", DataType = "boolean", IsRequired = false, Verb = "GET")]
        public TrimProperty<bool> IsSection 
        { 
            get
            {
                _isSection = setPropertyValue(_isSection, PropertyIds.AgendaItemIsSection);
                return _isSection;
            }
            set { _isSection = value;}
        }
        TrimProperty<bool> _isStanding;

        /// <summary>
        /// Gets or sets the value for the IsStanding property of a AgendaItem
        /// </summary>
        [DataMember(Name = "AgendaItemIsStanding")]
        [ApiMember(Name = "AgendaItemIsStanding", DataType = "boolean", IsRequired = false, Verb = "GET")]
        public TrimProperty<bool> IsStanding 
        { 
            get
            {
                _isStanding = setPropertyValue(_isStanding, PropertyIds.AgendaItemIsStanding);
                return _isStanding;
            }
            set { _isStanding = value;}
        }
        /// <summary>
        /// ItemType refers to an AgendaItemType, the class defined in the next file.
        /// </summary>
        AgendaItemTypeRef _itemType;

        /// <summary>
        /// Gets or sets the value for the ItemType property of a AgendaItem
        /// </summary>
        [DataMember(Name = "AgendaItemItemType")]
        [ApiMember(Name = "AgendaItemItemType", DataType = "object", IsRequired = false, Verb = "GET")]
        public AgendaItemTypeRef ItemType 
        { 
            get
            {
                _itemType = setPropertyValue(_itemType, PropertyIds.AgendaItemItemType);
                return _itemType;
            }
            set { _itemType = value;}
        }
        LocationRef _needsApprovalBy;

        /// <summary>
        /// Gets or sets the value for the NeedsApprovalBy property of a AgendaItem
        /// </summary>
        [DataMember(Name = "AgendaItemNeedsApprovalBy")]
        [ApiMember(Name = "AgendaItemNeedsApprovalBy", DataType = "object", IsRequired = false)]
        public LocationRef NeedsApprovalBy 
        { 
            get
            {
                _needsApprovalBy = setPropertyValue(_needsApprovalBy, PropertyIds.AgendaItemNeedsApprovalBy);
                return _needsApprovalBy;
            }
            set { _needsApprovalBy = value;}
        }
                        TrimStringProperty _number;

        /// <summary>
        /// Gets or sets the value for the Number property of a AgendaItem
        /// </summary>
        [DataMember(Name = "AgendaItemNumber")]
        [ApiMember(Name = "AgendaItemNumber", DataType = "string", IsRequired = false, Verb = "GET")]
        public TrimStringProperty Number 
        { 
            get
            {
                _number = setPropertyValue(_number, PropertyIds.AgendaItemNumber);
                return _number;
            }
            set { _number = value;}
        }
                        TrimStringProperty _outlineNumber;

        /// <summary>
        /// Gets or sets the value for the OutlineNumber property of a AgendaItem
        /// </summary>
        [DataMember(Name = "AgendaItemOutlineNumber")]
        [ApiMember(Name = "AgendaItemOutlineNumber", DataType = "string", IsRequired = false)]
        public TrimStringProperty OutlineNumber 
        { 
            get
            {
                _outlineNumber = setPropertyValue(_outlineNumber, PropertyIds.AgendaItemOutlineNumber);
                return _outlineNumber;
            }
            set { _outlineNumber = value;}
        }
        AgendaItemRef _parentAgendaItem;

        /// <summary>
        /// Gets or sets the value for the ParentAgendaItem property of a AgendaItem
        /// </summary>
        [DataMember(Name = "AgendaItemParentAgendaItem")]
        [ApiMember(Name = "AgendaItemParentAgendaItem", DataType = "object", IsRequired = false, Verb = "GET")]
        public AgendaItemRef ParentAgendaItem 
        { 
            get
            {
                _parentAgendaItem = setPropertyValue(_parentAgendaItem, PropertyIds.AgendaItemParentAgendaItem);
                return _parentAgendaItem;
            }
            set { _parentAgendaItem = value;}
        }
        MeetingRef _parentMeeting;

        /// <summary>
        /// Gets or sets the value for the ParentMeeting property of a AgendaItem
        /// </summary>
        [DataMember(Name = "AgendaItemParentMeeting")]
        [ApiMember(Name = "AgendaItemParentMeeting", DataType = "object", IsRequired = false, Verb = "GET")]
        public MeetingRef ParentMeeting 
        { 
            get
            {
                _parentMeeting = setPropertyValue(_parentMeeting, PropertyIds.AgendaItemParentMeeting);
                return _parentMeeting;
            }
            set { _parentMeeting = value;}
        }
        MeetingTypeRef _parentMeetingType;

        /// <summary>
        /// Gets or sets the value for the ParentMeetingType property of a AgendaItem
        /// </summary>
        [DataMember(Name = "AgendaItemParentMeetingType")]
        [ApiMember(Name = "AgendaItemParentMeetingType", DataType = "object", IsRequired = false, Verb = "GET")]
        public MeetingTypeRef ParentMeetingType 
        { 
            get
            {
                _parentMeetingType = setPropertyValue(_parentMeetingType, PropertyIds.AgendaItemParentMeetingType);
                return _parentMeetingType;
            }
            set { _parentMeetingType = value;}
        }
        LocationRef _primaryLocation;

        /// <summary>
        /// Gets or sets the value for the PrimaryLocation property of a AgendaItem
        /// </summary>
        [DataMember(Name = "AgendaItemPrimaryLocation")]
        [ApiMember(Name = "AgendaItemPrimaryLocation", DataType = "object", IsRequired = false, Verb = "GET")]
        public LocationRef PrimaryLocation 
        { 
            get
            {
                _primaryLocation = setPropertyValue(_primaryLocation, PropertyIds.AgendaItemPrimaryLocation);
                return _primaryLocation;
            }
            set { _primaryLocation = value;}
        }
        RecordRef _primaryRecord;

        /// <summary>
        /// Gets or sets the value for the PrimaryRecord property of a AgendaItem
        /// </summary>
        [DataMember(Name = "AgendaItemPrimaryRecord")]
        [ApiMember(Name = "AgendaItemPrimaryRecord", DataType = "object", IsRequired = false, Verb = "GET")]
        public RecordRef PrimaryRecord 
        { 
            get
            {
                _primaryRecord = setPropertyValue(_primaryRecord, PropertyIds.AgendaItemPrimaryRecord);
                return _primaryRecord;
            }
            set { _primaryRecord = value;}
        }
        LocationRef _submittedBy;

        /// <summary>
        /// Gets or sets the value for the SubmittedBy property of a AgendaItem
        /// </summary>
        [DataMember(Name = "AgendaItemSubmittedBy")]
        [ApiMember(Name = "AgendaItemSubmittedBy", DataType = "object", IsRequired = false)]
        public LocationRef SubmittedBy 
        { 
            get
            {
                _submittedBy = setPropertyValue(_submittedBy, PropertyIds.AgendaItemSubmittedBy);
                return _submittedBy;
            }
            set { _submittedBy = value;}
        }
    }
}
