/*
 * Defines the ServiceStack request contract for updating a hold. A POST to /Hold carries this
 * object as its body and is answered with a HoldsResponse. Four action sub-objects request bulk
 * record changes or a date-range change. AddedCount and RemovedCount are plain nullable values
 * that never pass through setPropertyValue. Every other getter hands its backing field to the
 * inherited setPropertyValue and keeps the result, with a PropertyIds value for most but none for
 * the access-control members or the ActiveFrom, ActiveTo, ActiveDescription and IsActive group.
 */
using ServiceStack;
using System;
using System.Runtime.Serialization;
using ServiceStack.Configuration;

namespace IXVEVO.GARROLOR.ServiceModel
{
	/// <summary>
	/// Only DataMember-marked members are serialized under this DataContract, so each property
	/// added here needs that attribute to reach the wire.
	/// </summary>
	[DataContract]
	[Route("/Hold", "POST")]
	[Api("Update a Hold object.", BodyParameter = GenerateBodyParameter.Always)]
	public class Hold : TrimMainObject, IReturn<HoldsResponse>, ITrimNotes, ITrimAccessControl
	{
        #region SubObjects

        /// <summary>
        /// Its ApiMember text names AddedCount as the place the result appears, and that is the
        /// plain nullable field declared further down.
        /// </summary>
        [DataMember]
        [MainObjectActionProperty]
        [MainActionRoute]
        [ApiMember(Name = "AddRecordsToHold", Description = "Adds a set of records to this hold. Provides an efficient way for adding multiple records to a hold. Returns the number of records that were added in the AddedCount property.", DataType = "object", IsRequired = false, Verb = "POST")]
        public AddRecordsToHold AddRecordsToHold { get; set; }

        /// <summary>
        /// Per its description, the number removed lands in RemovedCount, the same field
        /// RemoveRecordsFromHold reports through.
        /// </summary>
        [DataMember]
        [MainObjectActionProperty]
        [MainActionRoute]
        [ApiMember(Name = "RemoveAllRecordsFromHold", Description = "Removes all records from this hold. Provides an efficient way for removing all records from a hold. Returns the number of records that were removed from the hold in the RemovedCount property.", DataType = "object", IsRequired = false, Verb = "POST")]
        public RemoveAllRecordsFromHold RemoveAllRecordsFromHold { get; set; }

        /// <summary>
        /// Removes only the given set, unlike RemoveAllRecordsFromHold. Both report through
        /// RemovedCount.
        /// </summary>
        [DataMember]
        [MainObjectActionProperty]
        [MainActionRoute]
        [ApiMember(Name = "RemoveRecordsFromHold", Description = "Removes a set of records from this hold. Provides an efficient way for removing multiple records from a hold. Returns the number of records that were removed from the hold in the RemovedCount property.", DataType = "object", IsRequired = false, Verb = "POST")]
        public RemoveRecordsFromHold RemoveRecordsFromHold { get; set; }

        /// <summary>
        /// Its ApiMember description is an empty string, so the API metadata shows no text for this
        /// action.
        /// </summary>
        [DataMember]
        [MainObjectActionProperty]
        [MainActionRoute]
        [ApiMember(Name = "SetActiveDateRange", Description = "", DataType = "object", IsRequired = false, Verb = "POST")]
        public SetActiveDateRange SetActiveDateRange { get; set; }
		#endregion SubObjects

		#region Non-TrimObjects

        /// <summary>
        /// A plain nullable counter. The getter returns the field untouched, so it stays null until
        /// something assigns it.
        /// </summary>
        private System.Nullable<long> _addedCount;
        [DataMember(Name = "AddedCount")]
        public System.Nullable<long> AddedCount
        {
            get
            {
                return _addedCount;
            }
            set
            {
                _addedCount = value;
            }
        }

        /// <summary>
        /// Same as AddedCount. A value of null means no removal count was set, while 0 is a
        /// distinct value.
        /// </summary>
        private System.Nullable<long> _removedCount;
        [DataMember(Name = "RemovedCount")]
        public System.Nullable<long> RemovedCount
        {
            get
            {
                return _removedCount;
            }
            set
            {
                _removedCount = value;
            }
        }

		/// <summary>
		/// Reports Hold as this object's type to the TrimMainObject base. A class copied from this
		/// one must change the returned value.
		/// </summary>
		protected override BaseObjectTypes getTrimType()
		{
			return BaseObjectTypes.Hold;
		}

        /// <summary>
        /// Each read overwrites the field with the result of setPropertyValue, with no PropertyIds
        /// value passed.
        /// </summary>
        private TrimAccessControlList _accessControlList;
        [DataMember(Name = "AccessControlList")]
        public TrimAccessControlList AccessControlList
        {
            get
            {
                _accessControlList = setPropertyValue(_accessControlList);
                return _accessControlList;
            }
            set
            {
                _accessControlList = value;
            }
        }

        private string[] _allowedAccessControls;
        [DataMember(Name = "AllowedAccessControls")]
        public string[] AllowedAccessControls
        {
            get
            {
                _allowedAccessControls = setPropertyValue(_allowedAccessControls);
                return _allowedAccessControls;
            }
            set
            {
                _allowedAccessControls = value;
            }
        }
		#endregion Non-TrimObjects

		#region TrimProperties

        /// <summary>
        /// Sent as HoldAccessControl and refreshed without a PropertyIds value, like the two access
        /// members above.
        /// </summary>
        private TrimStringProperty _accessControl;
        [DataMember(Name = "HoldAccessControl")]
		public TrimStringProperty AccessControl
		{
			get
			{
				_accessControl = setPropertyValue(_accessControl);
				return _accessControl;
			}
			set
			{
				_accessControl = value;
			}
		}

        /// <summary>
        /// ActiveFrom, ActiveTo, ActiveDescription and IsActive have DataMember keys but no
        /// ApiMember attribute, and their getters pass no PropertyIds value.
        /// </summary>
        private TrimDateTime _activeFrom;
        [DataMember(Name = "HoldActiveFrom")]
		public TrimDateTime ActiveFrom
		{
			get
			{
				_activeFrom = setPropertyValue(_activeFrom);
				return _activeFrom;
			}
			set
			{
				_activeFrom = value;
			}
		}

        private TrimDateTime _activeTo;
        [DataMember(Name = "HoldActiveTo")]
		public TrimDateTime ActiveTo
		{
			get
			{
				_activeTo = setPropertyValue(_activeTo);
				return _activeTo;
			}
			set
			{
				_activeTo = value;
			}
		}

        private TrimStringProperty _activeDescription;
        [DataMember(Name = "HoldActiveDescription")]
		public TrimStringProperty ActiveDescription
		{
			get
			{
				_activeDescription = setPropertyValue(_activeDescription);
				return _activeDescription;
			}
			set
			{
				_activeDescription = value;
			}
		}

        /// <summary>
        /// Boolean flag in the same group as the active dates, using the one-argument
        /// setPropertyValue call.
        /// </summary>
        private TrimProperty<bool> _isActive;
        [DataMember(Name = "HoldIsActive")]
		public TrimProperty<bool> IsActive
		{
			get
			{
				_isActive = setPropertyValue(_isActive);
				return _isActive;
			}
			set
			{
				_isActive = value;
			}
		}

        /// <summary>
        /// From here on, each property passes its matching PropertyIds value and carries ApiMember
        /// metadata.
        /// </summary>
        private TrimProperty<bool> _affectsDispositionOnly;
        [DataMember(Name = "HoldAffectsDispositionOnly")]
        [ApiMember(Name = "HoldAffectsDispositionOnly", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> AffectsDispositionOnly
        {
            get
            {
                _affectsDispositionOnly = setPropertyValue(_affectsDispositionOnly, PropertyIds.HoldAffectsDispositionOnly);
                return _affectsDispositionOnly;
            }
            set
            {
                _affectsDispositionOnly = value;
            }
        }

        /// <summary>
        /// Tagged with Verb GET in the metadata, yet it still has a public setter and a DataMember
        /// key.
        /// </summary>
        private TrimProperty<bool> _canViewDetails;
        [DataMember(Name = "HoldCanViewDetails")]
        [ApiMember(Name = "HoldCanViewDetails", DataType = "boolean", IsRequired = false, Verb = "GET")]
        public TrimProperty<bool> CanViewDetails
        {
            get
            {
                _canViewDetails = setPropertyValue(_canViewDetails, PropertyIds.HoldCanViewDetails);
                return _canViewDetails;
            }
            set
            {
                _canViewDetails = value;
            }
        }

        private LocationRef _contact;
        [DataMember(Name = "HoldContact")]
        [ApiMember(Name = "HoldContact", DataType = "object", IsRequired = false)]
        public LocationRef Contact
        {
            get
            {
                _contact = setPropertyValue(_contact, PropertyIds.HoldContact);
                return _contact;
            }
            set
            {
                _contact = value;
            }
        }

        private TrimStringProperty _externalId;
        [DataMember(Name = "HoldExternalId")]
        [ApiMember(Name = "HoldExternalId", DataType = "string", IsRequired = false)]
        public TrimStringProperty ExternalId
        {
            get
            {
                _externalId = setPropertyValue(_externalId, PropertyIds.HoldExternalId);
                return _externalId;
            }
            set
            {
                _externalId = value;
            }
        }

        /// <summary>
        /// The only member of this class whose ApiMember has IsRequired set to true. Nothing in
        /// this class enforces it.
        /// </summary>
        private TrimStringProperty _name;
        [DataMember(Name = "HoldName")]
        [ApiMember(Name = "HoldName", DataType = "string", IsRequired = true)]
        public TrimStringProperty Name
        {
            get
            {
                _name = setPropertyValue(_name, PropertyIds.HoldName);
                return _name;
            }
            set
            {
                _name = value;
            }
        }
        
        /// <summary>
        /// An auto-property that holds only what the caller sent, under the unprefixed key
        /// NotesUpdateType.
        /// </summary>
        [DataMember(Name = "NotesUpdateType")]
        [ApiMember(Name = "NotesUpdateType", DataType = "string", IsRequired = false)]
        [ApiAllowableValues("NotesUpdateType", typeof(NotesUpdateType))]
        public TrimProperty<NotesUpdateType> NotesUpdateType { get; set; }                

        private TrimStringProperty _notes;
        [DataMember(Name = "HoldNotes")]
        [ApiMember(Name = "HoldNotes", DataType = "string", IsRequired = false)]
        public TrimStringProperty Notes
        {
            get
            {
                _notes = setPropertyValue(_notes, PropertyIds.HoldNotes);
                return _notes;
            }
            set
            {
                _notes = value;
            }
        }

        /// <summary>
        /// Search text stored as a string, alongside SearchLastRunOn below.
        /// </summary>
        private TrimStringProperty _searchCriteria;
        [DataMember(Name = "HoldSearchCriteria")]
        [ApiMember(Name = "HoldSearchCriteria", DataType = "string", IsRequired = false)]
        public TrimStringProperty SearchCriteria
        {
            get
            {
                _searchCriteria = setPropertyValue(_searchCriteria, PropertyIds.HoldSearchCriteria);
                return _searchCriteria;
            }
            set
            {
                _searchCriteria = value;
            }
        }

        /// <summary>
        /// Date property with its own PropertyIds value. Unlike CanViewDetails, its ApiMember sets
        /// no Verb.
        /// </summary>
        private TrimDateTime _searchLastRunOn;
        [DataMember(Name = "HoldSearchLastRunOn")]
        [ApiMember(Name = "HoldSearchLastRunOn", DataType = "object", IsRequired = false)]
        public TrimDateTime SearchLastRunOn
        {
            get
            {
                _searchLastRunOn = setPropertyValue(_searchLastRunOn, PropertyIds.HoldSearchLastRunOn);
                return _searchLastRunOn;
            }
            set
            {
                _searchLastRunOn = value;
            }
        }
		#endregion TrimProperties
	}
}
