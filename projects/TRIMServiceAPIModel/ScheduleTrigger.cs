/*
 * Describes a schedule trigger as a ServiceStack request body posted to /ScheduleTrigger. Every
 * data contract name carries a "ScheduleTrigger" prefix. The class reports
 * BaseObjectTypes.ScheduleTrigger to the TrimChildObject base through getTrimType. Each data
 * member follows one pattern: a private backing field, a getter that passes the field and a
 * PropertyIds key to the inherited setPropertyValue and keeps what comes back, and a setter that
 * only stores. Serializers read through the getters, so writing this object out also runs
 * setPropertyValue for each member.
 */
using System.Runtime.Serialization;
using ServiceStack;


namespace IXVEVO.GARROLOR.ServiceModel {
    /// <summary>
    /// Only POST is mapped for this path. The Api text and the GET-only members below only shape
    /// ServiceStack's generated API description; they add no routes.
    /// </summary>
    [Route("/ScheduleTrigger", Verbs="POST")]
    [Api("Update a ScheduleTrigger object.", BodyParameter=0)]
    [DataContract]
    public class ScheduleTrigger : TrimChildObject {
        /// <summary>
        /// Overrides the base hook with a constant, so every instance reports
        /// BaseObjectTypes.ScheduleTrigger whatever its property values are.
        /// </summary>
        protected override BaseObjectTypes getTrimType() {
            return BaseObjectTypes.ScheduleTrigger;
        }

        #region DataMembers
        /// <summary>
        /// Each backing field is written from two places: the setter, and the getter, which
        /// overwrites it with the result of setPropertyValue on every read.
        /// </summary>
        private TrimProperty<int> _afterDays;
        [DataMember(Name = "ScheduleTriggerAfterDays")]
        [ApiMember(Name = "ScheduleTriggerAfterDays", DataType = "integer", IsRequired = false)]
        public TrimProperty<int> AfterDays 
        { 
            // The getter is not a plain read. It calls setPropertyValue with the current field and
            // the property id, assigns the result back, then returns it. Two reads in a row both
            // go through that call, and the second one starts from what the first stored.
            get
            {
                // The explicit type argument is the field's own type, so this call resolves the
                // same way as the inferred calls used for the reference and date members below.
                _afterDays = setPropertyValue<TrimProperty<int>>(_afterDays, PropertyIds.ScheduleTriggerAfterDays);
                return _afterDays;
            }
            // The setter skips setPropertyValue entirely; a value stored here reaches
            // setPropertyValue only on the next read.
            set { _afterDays = value;} 
        }

        private TrimProperty<int> _afterMonths;
        [DataMember(Name = "ScheduleTriggerAfterMonths")]
        [ApiMember(Name = "ScheduleTriggerAfterMonths", DataType = "integer", IsRequired = false)]
        public TrimProperty<int> AfterMonths 
        { 
            get
            {
                _afterMonths = setPropertyValue<TrimProperty<int>>(_afterMonths, PropertyIds.ScheduleTriggerAfterMonths);
                return _afterMonths;
            }
            set { _afterMonths = value;} 
        }

        private TrimProperty<int> _afterYears;
        [DataMember(Name = "ScheduleTriggerAfterYears")]
        [ApiMember(Name = "ScheduleTriggerAfterYears", DataType = "integer", IsRequired = false)]
        public TrimProperty<int> AfterYears 
        { 
            get
            {
                _afterYears = setPropertyValue<TrimProperty<int>>(_afterYears, PropertyIds.ScheduleTriggerAfterYears);
                return _afterYears;
            }
            set { _afterYears = value;} 
        }

        /// <summary>
        /// Reference-typed members such as this one are documented with DataType "object". They
        /// call setPropertyValue without a type argument, and inference takes ArchiveEventRef from
        /// the field.
        /// </summary>
        private ArchiveEventRef _basedOnEvent;
        [DataMember(Name = "ScheduleTriggerBasedOnEvent")]
        [ApiMember(Name = "ScheduleTriggerBasedOnEvent", DataType = "object", IsRequired = false)]
        public ArchiveEventRef BasedOnEvent 
        { 
            get
            {
                _basedOnEvent = setPropertyValue(_basedOnEvent, PropertyIds.ScheduleTriggerBasedOnEvent);
                return _basedOnEvent;
            }
            set { _basedOnEvent = value;} 
        }

        /// <summary>
        /// DateType and EventOccurringAfter below share the TriggerTypes enum, so
        /// ApiAllowableValues lists the same choices for both. Enum members are documented with
        /// DataType "string".
        /// </summary>
        private TrimProperty<TriggerTypes> _dateType;
        [DataMember(Name = "ScheduleTriggerDateType")]
        [ApiAllowableValues("ScheduleTriggerDateType", typeof(TriggerTypes))]
        [ApiMember(Name = "ScheduleTriggerDateType", DataType = "string", IsRequired = false)]
        public TrimProperty<TriggerTypes> DateType 
        { 
            get
            {
                _dateType = setPropertyValue<TrimProperty<TriggerTypes>>(_dateType, PropertyIds.ScheduleTriggerDateType);
                return _dateType;
            }
            set { _dateType = value;} 
        }

        /// <summary>
        /// This ApiMember carries Verb="GET", so the API description lists DelayType only for GET.
        /// The DataMember attribute still serializes it like the rest, and its setter still accepts
        /// a value.
        /// </summary>
        private TrimProperty<TriggerDelayTypes> _delayType;
        [DataMember(Name = "ScheduleTriggerDelayType")]
        [ApiAllowableValues("ScheduleTriggerDelayType", typeof(TriggerDelayTypes))]
        [ApiMember(Name = "ScheduleTriggerDelayType", DataType = "string", IsRequired = false, Verb="GET")]	
        public TrimProperty<TriggerDelayTypes> DelayType 
        { 
            get
            {
                _delayType = setPropertyValue<TrimProperty<TriggerDelayTypes>>(_delayType, PropertyIds.ScheduleTriggerDelayType);
                return _delayType;
            }
            set { _delayType = value;} 
        }

        /// <summary>
        /// Description is also listed only for GET, yet the public setter lets a deserialized POST
        /// body fill it.
        /// </summary>
        private TrimStringProperty _description;
        [DataMember(Name = "ScheduleTriggerDescription")]
        [ApiMember(Name = "ScheduleTriggerDescription", DataType = "string", IsRequired = false, Verb="GET")]	
        public TrimStringProperty Description 
        { 
            get
            {
                _description = setPropertyValue<TrimStringProperty>(_description, PropertyIds.ScheduleTriggerDescription);
                return _description;
            }
            set { _description = value;} 
        }

        private TrimProperty<TriggerTypes> _eventOccurringAfter;
        [DataMember(Name = "ScheduleTriggerEventOccurringAfter")]
        [ApiAllowableValues("ScheduleTriggerEventOccurringAfter", typeof(TriggerTypes))]
        [ApiMember(Name = "ScheduleTriggerEventOccurringAfter", DataType = "string", IsRequired = false)]
        public TrimProperty<TriggerTypes> EventOccurringAfter 
        { 
            get
            {
                _eventOccurringAfter = setPropertyValue<TrimProperty<TriggerTypes>>(_eventOccurringAfter, PropertyIds.ScheduleTriggerEventOccurringAfter);
                return _eventOccurringAfter;
            }
            set { _eventOccurringAfter = value;} 
        }

        /// <summary>
        /// FixedDate is a TrimDateTime documented as "object" rather than as a date string. Like
        /// the reference members, it relies on type inference in its setPropertyValue call.
        /// </summary>
        private TrimDateTime _fixedDate;
        [DataMember(Name = "ScheduleTriggerFixedDate")]
        [ApiMember(Name = "ScheduleTriggerFixedDate", DataType = "object", IsRequired = false)]
        public TrimDateTime FixedDate 
        { 
            get
            {
                _fixedDate = setPropertyValue(_fixedDate, PropertyIds.ScheduleTriggerFixedDate);
                return _fixedDate;
            }
            set { _fixedDate = value;} 
        }

        /// <summary>
        /// IsForDestroy is a TrimProperty&lt;bool&gt; documented as "boolean" and listed only for
        /// GET.
        /// </summary>
        private TrimProperty<bool> _isForDestroy;
        [DataMember(Name = "ScheduleTriggerIsForDestroy")]
        [ApiMember(Name = "ScheduleTriggerIsForDestroy", DataType = "boolean", IsRequired = false, Verb="GET")]	
        public TrimProperty<bool> IsForDestroy 
        { 
            get
            {
                _isForDestroy = setPropertyValue<TrimProperty<bool>>(_isForDestroy, PropertyIds.ScheduleTriggerIsForDestroy);
                return _isForDestroy;
            }
            set { _isForDestroy = value;} 
        }

        private JurisdictionRef _jurisdiction;
        [DataMember(Name = "ScheduleTriggerJurisdiction")]
        [ApiMember(Name = "ScheduleTriggerJurisdiction", DataType = "object", IsRequired = false)]
        public JurisdictionRef Jurisdiction 
        { 
            get
            {
                _jurisdiction = setPropertyValue(_jurisdiction, PropertyIds.ScheduleTriggerJurisdiction);
                return _jurisdiction;
            }
            set { _jurisdiction = value;} 
        }

        /// <summary>
        /// The four PolicyCentre members are TrimStringProperty values documented as strings for
        /// every verb. Nothing in this class checks the two GUID members for GUID format.
        /// </summary>
        private TrimStringProperty _policyCentreGUID;
        [DataMember(Name = "ScheduleTriggerPolicyCentreGUID")]
        [ApiMember(Name = "ScheduleTriggerPolicyCentreGUID", DataType = "string", IsRequired = false)]	
        public TrimStringProperty PolicyCentreGUID 
        { 
            get
            {
                _policyCentreGUID = setPropertyValue<TrimStringProperty>(_policyCentreGUID, PropertyIds.ScheduleTriggerPolicyCentreGUID);
                return _policyCentreGUID;
            }
            set { _policyCentreGUID = value;} 
        }

        private TrimStringProperty _policyCentreMappingGUID;
        [DataMember(Name = "ScheduleTriggerPolicyCentreMappingGUID")]
        [ApiMember(Name = "ScheduleTriggerPolicyCentreMappingGUID", DataType = "string", IsRequired = false)]	
        public TrimStringProperty PolicyCentreMappingGUID 
        { 
            get
            {
                _policyCentreMappingGUID = setPropertyValue<TrimStringProperty>(_policyCentreMappingGUID, PropertyIds.ScheduleTriggerPolicyCentreMappingGUID);
                return _policyCentreMappingGUID;
            }
            set { _policyCentreMappingGUID = value;} 
        }

        private TrimStringProperty _policyCentreNotes;
        [DataMember(Name = "ScheduleTriggerPolicyCentreNotes")]
        [ApiMember(Name = "ScheduleTriggerPolicyCentreNotes", DataType = "string", IsRequired = false)]	
        public TrimStringProperty PolicyCentreNotes 
        { 
            get
            {
                _policyCentreNotes = setPropertyValue<TrimStringProperty>(_policyCentreNotes, PropertyIds.ScheduleTriggerPolicyCentreNotes);
                return _policyCentreNotes;
            }
            set { _policyCentreNotes = value;} 
        }

        private TrimStringProperty _policyCentreTitle;
        [DataMember(Name = "ScheduleTriggerPolicyCentreTitle")]
        [ApiMember(Name = "ScheduleTriggerPolicyCentreTitle", DataType = "string", IsRequired = false)]	
        public TrimStringProperty PolicyCentreTitle 
        { 
            get
            {
                _policyCentreTitle = setPropertyValue<TrimStringProperty>(_policyCentreTitle, PropertyIds.ScheduleTriggerPolicyCentreTitle);
                return _policyCentreTitle;
            }
            set { _policyCentreTitle = value;} 
        }

        /// <summary>
        /// Each ApiAllowableValues name in this class repeats the DataMember and ApiMember name of
        /// the same property. Here the values come from the TriggerRounding enum.
        /// </summary>
        private TrimProperty<TriggerRounding> _rounding;
        [DataMember(Name = "ScheduleTriggerRounding")]
        [ApiAllowableValues("ScheduleTriggerRounding", typeof(TriggerRounding))]
        [ApiMember(Name = "ScheduleTriggerRounding", DataType = "string", IsRequired = false)]
        public TrimProperty<TriggerRounding> Rounding 
        { 
            get
            {
                _rounding = setPropertyValue<TrimProperty<TriggerRounding>>(_rounding, PropertyIds.ScheduleTriggerRounding);
                return _rounding;
            }
            set { _rounding = value;} 
        }

        /// <summary>
        /// TransferTo is a LocationRef, the same reference type that ScheduledTask uses for its
        /// Assignee.
        /// </summary>
        private LocationRef _transferTo;
        [DataMember(Name = "ScheduleTriggerTransferTo")]
        [ApiMember(Name = "ScheduleTriggerTransferTo", DataType = "object", IsRequired = false)]
        public LocationRef TransferTo 
        { 
            get
            {
                _transferTo = setPropertyValue(_transferTo, PropertyIds.ScheduleTriggerTransferTo);
                return _transferTo;
            }
            set { _transferTo = value;} 
        }

        /// <summary>
        /// TriggerType takes its allowable values from RecordDisp. TriggerTypeDescription below is
        /// a separate string member listed only for GET.
        /// </summary>
        private TrimProperty<RecordDisp> _triggerType;
        [DataMember(Name = "ScheduleTriggerTriggerType")]
        [ApiAllowableValues("ScheduleTriggerTriggerType", typeof(RecordDisp))]
        [ApiMember(Name = "ScheduleTriggerTriggerType", DataType = "string", IsRequired = false)]
        public TrimProperty<RecordDisp> TriggerType 
        { 
            get
            {
                _triggerType = setPropertyValue<TrimProperty<RecordDisp>>(_triggerType, PropertyIds.ScheduleTriggerTriggerType);
                return _triggerType;
            }
            set { _triggerType = value;} 
        }

        private TrimStringProperty _triggerTypeDescription;
        [DataMember(Name = "ScheduleTriggerTriggerTypeDescription")]
        [ApiMember(Name = "ScheduleTriggerTriggerTypeDescription", DataType = "string", IsRequired = false, Verb="GET")]	
        public TrimStringProperty TriggerTypeDescription 
        { 
            get
            {
                _triggerTypeDescription = setPropertyValue<TrimStringProperty>(_triggerTypeDescription, PropertyIds.ScheduleTriggerTriggerTypeDescription);
                return _triggerTypeDescription;
            }
            set { _triggerTypeDescription = value;} 
        }

        /// <summary>
        /// UserDefinedDate holds a FieldDefinitionRef, not a date value; FixedDate is the member
        /// typed as TrimDateTime.
        /// </summary>
        private FieldDefinitionRef _userDefinedDate;
        [DataMember(Name = "ScheduleTriggerUserDefinedDate")]
        [ApiMember(Name = "ScheduleTriggerUserDefinedDate", DataType = "object", IsRequired = false)]
        public FieldDefinitionRef UserDefinedDate 
        { 
            get
            {
                _userDefinedDate = setPropertyValue(_userDefinedDate, PropertyIds.ScheduleTriggerUserDefinedDate);
                return _userDefinedDate;
            }
            set { _userDefinedDate = value;} 
        }
        #endregion
    }
}
