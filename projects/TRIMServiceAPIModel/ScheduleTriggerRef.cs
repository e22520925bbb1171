/*
 * Describes a schedule trigger as a serializable child object for the service API. Each public
 * property wraps one trigger attribute in a Trim wrapper type and is exposed under a
 * "ScheduleTrigger"-prefixed wire name through DataMember, with ServiceStack metadata from
 * ApiMember. Every getter passes its backing field and a PropertyIds key to the inherited
 * setPropertyValue, stores the result back in the field and returns it, so a read can replace the
 * field. Setters only assign the field. getTrimType fills the type hook that TrimChildObject lets
 * subclasses override.
 */
using System.Runtime.Serialization;

namespace IXVEVO.GARROLOR.ServiceModel
{
    [DataContract]
    public class ScheduleTriggerRef : TrimChildObject
    {
        /// <summary>
        /// Returns the fixed constant BaseObjectTypes.ScheduleTrigger, so every instance reports
        /// the same type whatever properties it holds.
        /// </summary>
        protected override BaseObjectTypes getTrimType()
        {
            return BaseObjectTypes.ScheduleTrigger;
        }
        
        #region Properties

        /// <summary>
        /// Backing field for AfterDays. It starts at its default value and changes only through the
        /// setter, through deserialization, or when the getter stores what setPropertyValue
        /// returns.
        /// </summary>
        private TrimProperty<int> _afterDays;        
        [DataMember(Name = "ScheduleTriggerAfterDays")]
        [ServiceStack.ApiMember(Name = "ScheduleTriggerAfterDays", IsRequired = false, DataType = "integer")]
        public TrimProperty<int> AfterDays 
        {
            get {  
                // The result of setPropertyValue is written back before it is returned. A later
                // read, and the serializer reading through this getter, therefore sees whatever
                // that call last produced, not necessarily what the setter stored.
                _afterDays = setPropertyValue(_afterDays, PropertyIds.ScheduleTriggerAfterDays);
                return _afterDays; 
            }
            // Stores the wrapper as given, without calling setPropertyValue. A value assigned here
            // still passes through setPropertyValue on the next read.
            set { _afterDays = value; }
        }

        private TrimProperty<int> _afterMonths;        
        [DataMember(Name = "ScheduleTriggerAfterMonths")]
        [ServiceStack.ApiMember(Name = "ScheduleTriggerAfterMonths", IsRequired = false, DataType = "integer")]
        public TrimProperty<int> AfterMonths 
        {
            get {  
                // Each getter must pass the PropertyIds member that matches its own property. A
                // getter copied from a neighbour but left with the wrong key would fill this field
                // from another attribute.
                _afterMonths = setPropertyValue(_afterMonths, PropertyIds.ScheduleTriggerAfterMonths);
                return _afterMonths; 
            }
            set { _afterMonths = value; }
        }

        /// <summary>
        /// AfterDays, AfterMonths and AfterYears are three independent int wrappers with their own
        /// keys. Nothing in this class combines them or checks their ranges.
        /// </summary>
        private TrimProperty<int> _afterYears;        
        [DataMember(Name = "ScheduleTriggerAfterYears")]
        [ServiceStack.ApiMember(Name = "ScheduleTriggerAfterYears", IsRequired = false, DataType = "integer")]
        public TrimProperty<int> AfterYears 
        {
            get {  
                _afterYears = setPropertyValue(_afterYears, PropertyIds.ScheduleTriggerAfterYears);
                return _afterYears; 
            }
            set { _afterYears = value; }
        }

        private TrimProperty<TriggerTypes> _dateType;        
        [DataMember(Name = "ScheduleTriggerDateType")]
        [ServiceStack.ApiMember(Name = "ScheduleTriggerDateType", IsRequired = false, DataType = "string")]
        [ServiceStack.ApiAllowableValues("ScheduleTriggerDateType", typeof(TriggerTypes))]
        public TrimProperty<TriggerTypes> DateType 
        {
            get {  
                _dateType = setPropertyValue(_dateType, PropertyIds.ScheduleTriggerDateType);
                return _dateType; 
            }
            set { _dateType = value; }
        }

        private TrimProperty<TriggerDelayTypes> _delayType;        
        [DataMember(Name = "ScheduleTriggerDelayType")]
        [ServiceStack.ApiMember(Name = "ScheduleTriggerDelayType", IsRequired = false, DataType = "string", Verb = "GET")]
        [ServiceStack.ApiAllowableValues("ScheduleTriggerDelayType", typeof(TriggerDelayTypes))]
        public TrimProperty<TriggerDelayTypes> DelayType 
        {
            get {  
                _delayType = setPropertyValue(_delayType, PropertyIds.ScheduleTriggerDelayType);
                return _delayType; 
            }
            set { _delayType = value; }
        }

        private TrimStringProperty _description;        
        [DataMember(Name = "ScheduleTriggerDescription")]
        [ServiceStack.ApiMember(Name = "ScheduleTriggerDescription", IsRequired = false, DataType = "string", Verb = "GET")]
        public TrimStringProperty Description 
        {
            get {  
                // Same read-through pattern with a string wrapper. The key is
                // ScheduleTriggerDescription, while the public name is simply Description.
                _description = setPropertyValue(_description, PropertyIds.ScheduleTriggerDescription);
                return _description; 
            }
            set { _description = value; }
        }

        private TrimProperty<TriggerTypes> _eventOccurringAfter;        
        [DataMember(Name = "ScheduleTriggerEventOccurringAfter")]
        [ServiceStack.ApiMember(Name = "ScheduleTriggerEventOccurringAfter", IsRequired = false, DataType = "string")]
        [ServiceStack.ApiAllowableValues("ScheduleTriggerEventOccurringAfter", typeof(TriggerTypes))]
        public TrimProperty<TriggerTypes> EventOccurringAfter 
        {
            get {  
                _eventOccurringAfter = setPropertyValue(_eventOccurringAfter, PropertyIds.ScheduleTriggerEventOccurringAfter);
                return _eventOccurringAfter; 
            }
            set { _eventOccurringAfter = value; }
        }

        private TrimDateTime _fixedDate;        
        [DataMember(Name = "ScheduleTriggerFixedDate")]
        [ServiceStack.ApiMember(Name = "ScheduleTriggerFixedDate", IsRequired = false, DataType = "object")]
        public TrimDateTime FixedDate 
        {
            get {  
                _fixedDate = setPropertyValue(_fixedDate, PropertyIds.ScheduleTriggerFixedDate);
                return _fixedDate; 
            }
            set { _fixedDate = value; }
        }

        private TrimProperty<bool> _isForDestroy;        
        [DataMember(Name = "ScheduleTriggerIsForDestroy")]
        [ServiceStack.ApiMember(Name = "ScheduleTriggerIsForDestroy", IsRequired = false, DataType = "boolean", Verb = "GET")]
        public TrimProperty<bool> IsForDestroy 
        {
            get {  
                _isForDestroy = setPropertyValue(_isForDestroy, PropertyIds.ScheduleTriggerIsForDestroy);
                return _isForDestroy; 
            }
            set { _isForDestroy = value; }
        }

        /// <summary>
        /// The four PolicyCentre members are all TrimStringProperty, including the two GUID ones.
        /// This class does no GUID format checking; the values are kept as plain strings.
        /// </summary>
        private TrimStringProperty _policyCentreGUID;        
        [DataMember(Name = "ScheduleTriggerPolicyCentreGUID")]
        [ServiceStack.ApiMember(Name = "ScheduleTriggerPolicyCentreGUID", IsRequired = false, DataType = "string")]
        public TrimStringProperty PolicyCentreGUID 
        {
            get {  
                _policyCentreGUID = setPropertyValue(_policyCentreGUID, PropertyIds.ScheduleTriggerPolicyCentreGUID);
                return _policyCentreGUID; 
            }
            set { _policyCentreGUID = value; }
        }

        private TrimStringProperty _policyCentreMappingGUID;        
        [DataMember(Name = "ScheduleTriggerPolicyCentreMappingGUID")]
        [ServiceStack.ApiMember(Name = "ScheduleTriggerPolicyCentreMappingGUID", IsRequired = false, DataType = "string")]
        public TrimStringProperty PolicyCentreMappingGUID 
        {
            get {  
                // The mapping GUID has its own key, ScheduleTriggerPolicyCentreMappingGUID,
                // distinct from the PolicyCentreGUID key above.
                _policyCentreMappingGUID = setPropertyValue(_policyCentreMappingGUID, PropertyIds.ScheduleTriggerPolicyCentreMappingGUID);
                return _policyCentreMappingGUID; 
            }
            set { _policyCentreMappingGUID = value; }
        }

        private TrimStringProperty _policyCentreNotes;        
        [DataMember(Name = "ScheduleTriggerPolicyCentreNotes")]
        [ServiceStack.ApiMember(Name = "ScheduleTriggerPolicyCentreNotes", IsRequired = false, DataType = "string")]
        public TrimStringProperty PolicyCentreNotes 
        {
            get {  
                _policyCentreNotes = setPropertyValue(_policyCentreNotes, PropertyIds.ScheduleTriggerPolicyCentreNotes);
                return _policyCentreNotes; 
            }
            set { _policyCentreNotes = value; }
        }

        private TrimStringProperty _policyCentreTitle;        
        [DataMember(Name = "ScheduleTriggerPolicyCentreTitle")]
        [ServiceStack.ApiMember(Name = "ScheduleTriggerPolicyCentreTitle", IsRequired = false, DataType = "string")]
        public TrimStringProperty PolicyCentreTitle 
        {
            get {  
                _policyCentreTitle = setPropertyValue(_policyCentreTitle, PropertyIds.ScheduleTriggerPolicyCentreTitle);
                return _policyCentreTitle; 
            }
            set { _policyCentreTitle = value; }
        }

        private TrimProperty<TriggerRounding> _rounding;        
        [DataMember(Name = "ScheduleTriggerRounding")]
        [ServiceStack.ApiMember(Name = "ScheduleTriggerRounding", IsRequired = false, DataType = "string")]
        [ServiceStack.ApiAllowableValues("ScheduleTriggerRounding", typeof(TriggerRounding))]
        public TrimProperty<TriggerRounding> Rounding 
        {
            get {  
                _rounding = setPropertyValue(_rounding, PropertyIds.ScheduleTriggerRounding);
                return _rounding; 
            }
            set { _rounding = value; }
        }

        private TrimProperty<RecordDisp> _triggerType;        
        [DataMember(Name = "ScheduleTriggerTriggerType")]
        [ServiceStack.ApiMember(Name = "ScheduleTriggerTriggerType", IsRequired = false, DataType = "string")]
        [ServiceStack.ApiAllowableValues("ScheduleTriggerTriggerType", typeof(RecordDisp))]
        public TrimProperty<RecordDisp> TriggerType 
        {
            get {  
                _triggerType = setPropertyValue(_triggerType, PropertyIds.ScheduleTriggerTriggerType);
                return _triggerType; 
            }
            set { _triggerType = value; }
        }

        private TrimStringProperty _triggerTypeDescription;        
        [DataMember(Name = "ScheduleTriggerTriggerTypeDescription")]
        [ServiceStack.ApiMember(Name = "ScheduleTriggerTriggerTypeDescription", IsRequired = false, DataType = "string", Verb = "GET")]
        public TrimStringProperty TriggerTypeDescription 
        {
            get {  
                _triggerTypeDescription = setPropertyValue(_triggerTypeDescription, PropertyIds.ScheduleTriggerTriggerTypeDescription);
                return _triggerTypeDescription; 
            }
            set { _triggerTypeDescription = value; }
        }
        #endregion
    }
}
