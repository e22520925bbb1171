/*
 * Holds the Schedule request and response model: a POST to /Schedule carries whichever DataMember
 * properties the caller fills in, and the service answers with a SchedulesResponse. Each backed
 * property has a private field. Its setter stores the value as given, while its getter first
 * passes that field and a property key to setPropertyValue, then writes the result back into the
 * field before returning it. The action properties carry operations to run against the schedule
 * alongside the data, and getTrimType tells the TrimMainObject base which object type this
 * instance is. Wire names come from DataMember and mostly carry a Schedule prefix, so renaming a
 * C# property does not change the JSON field.
 */
using ServiceStack;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// DataContract makes serialization opt-in, so a member without DataMember is neither read from
    /// the request nor written to the response; every property below is marked.
    /// </summary>
    [Route("/Schedule", "POST")]
    [Api("Update a Schedule object.", BodyParameter = 0)]
    [DataContract]
    public class Schedule : TrimMainObject, INewLowerLevel, IReturn<SchedulesResponse>, INewCopy, ITrimNotes, ITrimAccessControl
    {
        #region members
        /// <summary>
        /// NewLowerLevel reads and writes this field directly without setPropertyValue, so null
        /// simply means the flag was never set.
        /// </summary>
        private bool? _newLowerLevel = null;
        /// <summary>
        /// With no access modifier this field is private like the rest; its getter keys it with the
        /// literal "ChildTriggers" rather than a PropertyIds constant.
        /// </summary>
        List<ScheduleTrigger> _childTriggers = null;
        private TrimAccessControlList _accessControlList = null;
        private string[] _allowedAccessControls = null;
        /// <summary>
        /// Every backing field starts null and changes only when a setter assigns it or a getter
        /// stores what setPropertyValue returned.
        /// </summary>
        private TrimStringProperty _accessControl = null;
        private TrimDateTime _activeFrom = null;
        private TrimDateTime _activeTo = null;
        private TrimStringProperty _activeDescription = null;
        private TrimProperty<bool> _isActive = null;
        private TrimStringProperty _actionSummary = null;
        private TrimProperty<bool> _canAttach = null;
        private TrimProperty<bool> _canOnlyDestroyInactive = null;
        private TrimDateTime _dateSuperseded = null;
        private TrimStringProperty _expandedTitle = null;
        private TrimProperty<bool> _hasChildSchedules = null;
        private TrimProperty<bool> _ignoreBlankDestroyTriggers = null;
        private TrimProperty<bool> _isAgencySpecific = null;
        private TrimStringProperty _name = null;
        private TrimStringProperty _notes = null;
        private ScheduleRef _parentSchedule = null;
        private TrimStringProperty _policyCentreGUID = null;
        private TrimStringProperty _retainJurisdictions = null;
        private TrimProperty<RetainOptions> _retention = null;
        private TrimStringProperty _source = null;
        private ScheduleRef _supersededBy = null;
        private TrimProperty<bool> _suppressTriggerCalculationAlways = null;
        private TrimProperty<bool> _suppressTriggerCalculationEventOnCommit = null;
        private TrimStringProperty _title = null;
        private TrimProperty<bool> _useEarliestDestroyDate = null;
        #endregion
        #region actions

        /// <summary>
        /// Action properties are plain auto-properties with no backing field and no
        /// setPropertyValue call; they stay null unless the request body supplies them, and the two
        /// marker attributes set them apart from the data properties.
        /// </summary>
        [DataMember]
        [ApiMember(Name = "SetUserLabel", DataType = "object", IsRequired = false, Verb = "POST", Description = "Allows for the setting of a user label.")]
        [MainObjectActionProperty]
        [MainActionRoute]
        public SetUserLabel SetUserLabel { get; set; }

        [DataMember]
        [ApiMember(Name = "RemoveUserLabel", DataType = "object", IsRequired = false, Verb = "POST", Description = "Allows for the removal of an object from a user label.")]
        [MainObjectActionProperty]
        [MainActionRoute]
        public RemoveUserLabel RemoveUserLabel { get; set; }

        /// <summary>
        /// The empty Description leaves this action without any text in the generated API metadata.
        /// </summary>
        [DataMember]
        [ApiMember(Name = "SetActiveDateRange", DataType = "object", IsRequired = false, Verb = "POST", Description = "")]
        [MainObjectActionProperty]
        [MainActionRoute]
        public SetActiveDateRange SetActiveDateRange { get; set; }

        /// <summary>
        /// Sets where this schedule appears in a favorites search; an explicit sort in the search
        /// overrides this order.
        /// </summary>
        [DataMember]
        [ApiMember(Name = "ChangePositionWithinFavorites", DataType = "object", IsRequired = false, Verb = "POST", Description = "When search for favorites they wil be returned in this order unless another sort is used.")]
        [MainObjectActionProperty]
        [MainActionRoute]
        public ChangePositionWithinFavorites ChangePositionWithinFavorites { get; set; }

        [DataMember]
        [ApiMember(Name = "ChangePositionWithinUserLabel", DataType = "object", IsRequired = false, Verb = "POST", Description = "When search by UserLabel they wil be returned in this order unless another sort is used.")]
        [MainObjectActionProperty]
        [MainActionRoute]
        public ChangePositionWithinUserLabel ChangePositionWithinUserLabel { get; set; }

        /// <summary>
        /// The setter is the same auto-property pattern as the other actions despite the different
        /// spacing.
        /// </summary>
        [DataMember]
        [ApiMember(Name = "ReplaceReferences", DataType = "object", IsRequired = false, Verb = "POST", Description = "Replaces all references to this schedule (in records, classifications, record types, origins, check in styles). You can also opt to make the schedule inactive after the references are done and also to keep the existing schedule on records that have been archived or destroyed according this schedule.")]
        [MainObjectActionProperty]
        [MainActionRoute]
        public ReplaceReferences ReplaceReferences {get; set; }

        #endregion
        #region properties
        /// <summary>
        /// A nullable bool, so the wire can carry true, false or nothing; only true is documented
        /// as asking for a new lower-level schedule.
        /// </summary>
        [DataMember(Name = "NewLowerLevel")]
        [ApiMember(Name = "NewLowerLevel", IsRequired = false, Verb = "POST", Description = "True to create and return a new lower level Schedule.")]
        public bool? NewLowerLevel { get { return _newLowerLevel; } set { _newLowerLevel = value; } }

        /// <summary>
        /// Overridden so the shared TrimMainObject code can tell which object type it holds without
        /// inspecting the class.
        /// </summary>
        protected override BaseObjectTypes getTrimType()
        {
            return BaseObjectTypes.Schedule;
        }

        /// <summary>
        /// An auto-property with no backing field, so it returns exactly what was set. The Default
        /// and Copy values listed here are documentation for the NewType enum, not a check on
        /// input.
        /// </summary>
        [DataMember(Name = "ScheduleNewType")]
        [ApiAllowableValues("ScheduleNewType", "Default", "Copy")]
        [ApiMember(Name = "ScheduleNewType", DataType = "string", IsRequired = false, Verb = "POST", Description = "Leave as Default unless creating a New Copy.")]
        public NewType? NewType { get; set; }

        /// <summary>
        /// Serialized but carries no ApiMember, so it takes part in requests and responses without
        /// appearing in the documented parameter list.
        /// </summary>
        [DataMember(Name = "ChildTriggers")]
        public List<ScheduleTrigger> ChildTriggers { get { _childTriggers = this.setPropertyValue(_childTriggers, "ChildTriggers"); return _childTriggers; } set { _childTriggers = value; } }

        /// <summary>
        /// Uses the unprefixed wire name "AccessControlList", unlike most Schedule properties.
        /// </summary>
        [DataMember(Name = "AccessControlList")]
        public TrimAccessControlList AccessControlList { get { _accessControlList = this.setPropertyValue(_accessControlList, "AccessControlList"); return _accessControlList; } set { _accessControlList = value; } }

        [DataMember(Name = "AllowedAccessControls")]
        public string[] AllowedAccessControls { get { _allowedAccessControls = this.setPropertyValue(_allowedAccessControls, "AllowedAccessControls"); return _allowedAccessControls; } set { _allowedAccessControls = value; } }

        /// <summary>
        /// The wire name ScheduleAccessControl differs from the C# name AccessControl, and the key
        /// passed to setPropertyValue is the bare literal "AccessControl". A JSON client must send
        /// the prefixed form.
        /// </summary>
        [DataMember(Name = "ScheduleAccessControl")]
        public TrimStringProperty AccessControl { get { _accessControl = this.setPropertyValue(_accessControl, "AccessControl"); return _accessControl; } set { _accessControl = value; } }

        /// <summary>
        /// ActiveFrom, ActiveTo, ActiveDescription and IsActive all key setPropertyValue with
        /// string literals and have no ApiMember, so none of them is listed in the documented
        /// parameters.
        /// </summary>
        [DataMember(Name = "ScheduleActiveFrom")]
        public TrimDateTime ActiveFrom { get { _activeFrom = this.setPropertyValue(_activeFrom, "ActiveFrom"); return _activeFrom; } set { _activeFrom = value; } }

        [DataMember(Name = "ScheduleActiveTo")]
        public TrimDateTime ActiveTo { get { _activeTo = this.setPropertyValue(_activeTo, "ActiveTo"); return _activeTo; } set { _activeTo = value; } }

        [DataMember(Name = "ScheduleActiveDescription")]
        public TrimStringProperty ActiveDescription { get { _activeDescription = this.setPropertyValue(_activeDescription, "ActiveDescription"); return _activeDescription; } set { _activeDescription = value; } }

        [DataMember(Name = "ScheduleIsActive")]
        public TrimProperty<bool> IsActive { get { _isActive = this.setPropertyValue(_isActive, "IsActive"); return _isActive; } set { _isActive = value; } }


        /// <summary>
        /// From here on, keys come from PropertyIds constants and each property has an ApiMember
        /// entry. Verb = "GET" marks those documented only for reads, such as this summary.
        /// </summary>
        [DataMember(Name = "ScheduleActionSummary")]
        [ApiMember(Name = "ScheduleActionSummary", DataType = "string", IsRequired = false, Verb = "GET")]
        public TrimStringProperty ActionSummary { get { _actionSummary = this.setPropertyValue(_actionSummary, PropertyIds.ScheduleActionSummary); return _actionSummary; } set { _actionSummary = value; } }

        /// <summary>
        /// No Verb is given, so this flag is documented for both reading and posting.
        /// </summary>
        [DataMember(Name = "ScheduleCanAttach")]
        [ApiMember(Name = "ScheduleCanAttach", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> CanAttach { get { _canAttach = this.setPropertyValue(_canAttach, PropertyIds.ScheduleCanAttach); return _canAttach; } set { _canAttach = value; } }

        [DataMember(Name = "ScheduleCanOnlyDestroyInactive")]
        [ApiMember(Name = "ScheduleCanOnlyDestroyInactive", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> CanOnlyDestroyInactive { get { _canOnlyDestroyInactive = this.setPropertyValue(_canOnlyDestroyInactive, PropertyIds.ScheduleCanOnlyDestroyInactive); return _canOnlyDestroyInactive; } set { _canOnlyDestroyInactive = value; } }

        /// <summary>
        /// Documented for reads only, like ExpandedTitle, HasChildSchedules, ParentSchedule and
        /// SupersededBy.
        /// </summary>
        [DataMember(Name = "ScheduleDateSuperseded")]
        [ApiMember(Name = "ScheduleDateSuperseded", DataType = "object", IsRequired = false, Verb = "GET")]
        public TrimDateTime DateSuperseded { get { _dateSuperseded = this.setPropertyValue(_dateSuperseded, PropertyIds.ScheduleDateSuperseded); return _dateSuperseded; } set { _dateSuperseded = value; } }

        [DataMember(Name = "ScheduleExpandedTitle")]
        [ApiMember(Name = "ScheduleExpandedTitle", DataType = "string", IsRequired = false, Verb = "GET")]
        public TrimStringProperty ExpandedTitle { get { _expandedTitle = this.setPropertyValue(_expandedTitle, PropertyIds.ScheduleExpandedTitle); return _expandedTitle; } set { _expandedTitle = value; } }

        [DataMember(Name = "ScheduleHasChildSchedules")]
        [ApiMember(Name = "ScheduleHasChildSchedules", DataType = "boolean", IsRequired = false, Verb = "GET")]
        public TrimProperty<bool> HasChildSchedules { get { _hasChildSchedules = this.setPropertyValue(_hasChildSchedules, PropertyIds.ScheduleHasChildSchedules); return _hasChildSchedules; } set { _hasChildSchedules = value; } }

        [DataMember(Name = "ScheduleIgnoreBlankDestroyTriggers")]
        [ApiMember(Name = "ScheduleIgnoreBlankDestroyTriggers", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> IgnoreBlankDestroyTriggers { get { _ignoreBlankDestroyTriggers = this.setPropertyValue(_ignoreBlankDestroyTriggers, PropertyIds.ScheduleIgnoreBlankDestroyTriggers); return _ignoreBlankDestroyTriggers; } set { _ignoreBlankDestroyTriggers = value; } }

        [DataMember(Name = "ScheduleIsAgencySpecific")]
        [ApiMember(Name = "ScheduleIsAgencySpecific", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> IsAgencySpecific { get { _isAgencySpecific = this.setPropertyValue(_isAgencySpecific, PropertyIds.ScheduleIsAgencySpecific); return _isAgencySpecific; } set { _isAgencySpecific = value; } }

        /// <summary>
        /// IsRequired here only feeds API metadata; nothing in this class rejects a request that
        /// leaves Name or Title null.
        /// </summary>
        [DataMember(Name = "ScheduleName")]
        [ApiMember(Name = "ScheduleName", DataType = "string", IsRequired = true)]
        public TrimStringProperty Name { get { _name = this.setPropertyValue(_name, PropertyIds.ScheduleName); return _name; } set { _name = value; } }

        /// <summary>
        /// An auto-property with no setPropertyValue call, so, unlike Notes below, its getter never
        /// replaces the value that was set.
        /// </summary>
        [DataMember(Name = "NotesUpdateType")]
        [ApiAllowableValues("NotesUpdateType", typeof(NotesUpdateType))]
        [ApiMember(Name="NotesUpdateType", DataType = "string", IsRequired=false)]
        public TrimProperty<NotesUpdateType> NotesUpdateType { get; set; }

        /// <summary>
        /// Notes is the only property here that works alongside NotesUpdateType.
        /// </summary>
        [DataMember(Name = "ScheduleNotes")]
        [ApiMember(Name = "ScheduleNotes", DataType = "string", IsRequired = false)]
        public TrimStringProperty Notes { get { _notes = this.setPropertyValue(_notes, PropertyIds.ScheduleNotes); return _notes; } set { _notes = value; } }
        
        /// <summary>
        /// Holds a reference to another schedule rather than a full Schedule, keeping the
        /// serialized tree one level deep.
        /// </summary>
        [DataMember(Name = "ScheduleParentSchedule")]
        [ApiMember(Name = "ScheduleParentSchedule", DataType = "object", IsRequired = false, Verb = "GET")]
        public ScheduleRef ParentSchedule { get { _parentSchedule = this.setPropertyValue(_parentSchedule, PropertyIds.ScheduleParentSchedule); return _parentSchedule; } set { _parentSchedule = value; } }
        
        [DataMember(Name = "SchedulePolicyCentreGUID")]
        [ApiMember(Name = "SchedulePolicyCentreGUID", DataType = "string", IsRequired = false)]
        public TrimStringProperty PolicyCentreGUID { get { _policyCentreGUID = this.setPropertyValue(_policyCentreGUID, PropertyIds.SchedulePolicyCentreGUID); return _policyCentreGUID; } set { _policyCentreGUID = value; } }
        
        /// <summary>
        /// Stored as a single string property, not as a list, even though the name is plural.
        /// </summary>
        [DataMember(Name = "ScheduleRetainJurisdictions")]
        [ApiMember(Name = "ScheduleRetainJurisdictions", DataType = "string", IsRequired = false)]
        public TrimStringProperty RetainJurisdictions { get { _retainJurisdictions = this.setPropertyValue(_retainJurisdictions, PropertyIds.ScheduleRetainJurisdictions); return _retainJurisdictions; } set { _retainJurisdictions = value; } }

        /// <summary>
        /// Documented allowable values are generated from the RetainOptions enum, so adding an enum
        /// member extends the documented list automatically.
        /// </summary>
        [DataMember(Name = "ScheduleRetention")]
        [ApiAllowableValues("ScheduleRetention", typeof(RetainOptions))]
        [ApiMember(Name = "ScheduleRetention", DataType = "string", IsRequired = false)]
        public TrimProperty<RetainOptions> Retention { get { _retention = this.setPropertyValue(_retention, PropertyIds.ScheduleRetention); return _retention; } set { _retention = value; } }

        [DataMember(Name = "ScheduleSource")]
        [ApiMember(Name = "ScheduleSource", DataType = "string", IsRequired = false)]
        public TrimStringProperty Source { get { _source = this.setPropertyValue(_source, PropertyIds.ScheduleSource); return _source; } set { _source = value; } }

        /// <summary>
        /// Paired with DateSuperseded; both are documented as read-only.
        /// </summary>
        [DataMember(Name = "ScheduleSupersededBy")]
        [ApiMember(Name = "ScheduleSupersededBy", DataType = "object", IsRequired = false, Verb = "GET")]
        public ScheduleRef SupersededBy { get { _supersededBy = this.setPropertyValue(_supersededBy, PropertyIds.ScheduleSupersededBy); return _supersededBy; } set { _supersededBy = value; } }
        
        /// <summary>
        /// SuppressTriggerCalculationAlways and SuppressTriggerCalculationEventOnCommit are two
        /// separate flags, each with its own PropertyIds key.
        /// </summary>
        [DataMember(Name = "ScheduleSuppressTriggerCalculationAlways")]
        [ApiMember(Name = "ScheduleSuppressTriggerCalculationAlways", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> SuppressTriggerCalculationAlways { get { _suppressTriggerCalculationAlways = this.setPropertyValue(_suppressTriggerCalculationAlways, PropertyIds.ScheduleSuppressTriggerCalculationAlways); return _suppressTriggerCalculationAlways; } set { _suppressTriggerCalculationAlways = value; } }
        
        [DataMember(Name = "ScheduleSuppressTriggerCalculationEventOnCommit")]
        [ApiMember(Name = "ScheduleSuppressTriggerCalculationEventOnCommit", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> SuppressTriggerCalculationEventOnCommit { get { _suppressTriggerCalculationEventOnCommit = this.setPropertyValue(_suppressTriggerCalculationEventOnCommit, PropertyIds.ScheduleSuppressTriggerCalculationEventOnCommit); return _suppressTriggerCalculationEventOnCommit; } set { _suppressTriggerCalculationEventOnCommit = value; } }
        
        /// <summary>
        /// The second property marked IsRequired, with the same metadata-only meaning as Name.
        /// </summary>
        [DataMember(Name = "ScheduleTitle")]
        [ApiMember(Name = "ScheduleTitle", DataType = "string", IsRequired = true)]
        public TrimStringProperty Title { get { _title = this.setPropertyValue(_title, PropertyIds.ScheduleTitle); return _title; } set { _title = value; } }
        
        /// <summary>
        /// This is the last backed property. Any new one should follow the same field,
        /// setPropertyValue key and prefixed DataMember pattern.
        /// </summary>
        [DataMember(Name = "ScheduleUseEarliestDestroyDate")]
        [ApiMember(Name = "ScheduleUseEarliestDestroyDate", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> UseEarliestDestroyDate { get { _useEarliestDestroyDate = this.setPropertyValue(_useEarliestDestroyDate, PropertyIds.ScheduleUseEarliestDestroyDate); return _useEarliestDestroyDate; } set { _useEarliestDestroyDate = value; } }

        #endregion

    }

}
