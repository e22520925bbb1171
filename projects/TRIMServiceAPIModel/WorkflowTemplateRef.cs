/*
 * Models a workflow template reference for the service API. getTrimType reports the
 * WorkflowTemplate type to the TrimMainObjectRef base, and each template field is a property
 * backed by a private field. On every read, the getter passes the field and a key to the base's
 * setPropertyValue, stores what comes back in the field and returns it. Setters store the value
 * directly without that call, so a value that is assigned and then read still passes through
 * setPropertyValue. DataMember sets each wire name, mostly with a WorkflowTemplate prefix.
 * ApiMember adds ServiceStack documentation such as data type, required flag and, for some fields,
 * a GET verb.
 */
namespace IXVEVO.GARROLOR.ServiceModel
{
    using System.Xml.Serialization;
    using IXVEVO.GARROLOR.ServiceModel.DataMemberGroups;
    using System.Runtime.Serialization;
    using ServiceStack;
    using System.Linq.Expressions;

    /// <summary>
    /// With DataContract applied, contract-aware serializers include only members marked
    /// DataMember. The backing fields carry no DataMember, so serialization reads the property
    /// getters and therefore runs setPropertyValue as well.
    /// </summary>
    [DataContract]
    public class WorkflowTemplateRef : TrimMainObjectRef
    {

		/// <summary>
		/// Returns the fixed WorkflowTemplate type to the base class on every call, whatever the
		/// instance holds.
		/// </summary>
		protected override BaseObjectTypes getTrimType()
        {
            return BaseObjectTypes.WorkflowTemplate;
        }

		/// <summary>
		/// Backing field for AccessControlList. It holds null until the setter assigns it or a
		/// getter stores the result of setPropertyValue.
		/// </summary>
		TrimAccessControlList _accessControlList;

        /// <summary>
        /// Serialized under its plain C# name, without the WorkflowTemplate prefix that the
        /// DataMember names from AccessControl onward carry.
        /// </summary>
        [DataMember(Name="AccessControlList")]
        public TrimAccessControlList AccessControlList
        {
		    get { 
		        // The result of setPropertyValue overwrites the field, so a read can replace what
		        // the setter stored. The key here is the string literal "AccessControlList" rather
		        // than a PropertyIds member.
		        _accessControlList = setPropertyValue(_accessControlList,"AccessControlList");
		        return _accessControlList;
            }
            set
            {
                _accessControlList = value;
            }

        }


		/// <summary>
		/// Holds a plain string array instead of a Trim property wrapper, but the same read-through
		/// pattern applies to it.
		/// </summary>
		string[] _allowedAccessControls;

        [DataMember(Name="AllowedAccessControls")]
        public string[] AllowedAccessControls
        {
		    get { 
		        // Keyed by the string literal "AllowedAccessControls", which matches both the C#
		        // and the wire name.
		        _allowedAccessControls = setPropertyValue(_allowedAccessControls,"AllowedAccessControls");
		        return _allowedAccessControls;
            }
            set
            {
                _allowedAccessControls = value;
            }
        }


		TrimStringProperty _accessControl;

		/// <summary>
		/// [JSON name WorkflowTemplateAccessControl] WorkflowTemplate record AccessControl
		/// </summary>
        [DataMember(Name="WorkflowTemplateAccessControl")]
        public TrimStringProperty AccessControl
        {
		    get { 
		        // The key "AccessControl" matches the C# property name, not the
		        // WorkflowTemplateAccessControl wire name that DataMember declares above.
		        _accessControl = setPropertyValue(_accessControl,"AccessControl");
		        return _accessControl;
            }
            set
            {
                _accessControl = value;
            }

        }

	
		/// <summary>
		/// No ApiMember attribute is declared for this property or for the others up to IsActive,
		/// so no data type or required flag is documented for them; DataMember still serializes
		/// them.
		/// </summary>
		TrimDateTime _activeFrom;

		/// <summary>
		/// [JSON name WorkflowTemplateActiveFrom] WorkflowTemplate record ActiveFrom
		/// </summary>
        [DataMember(Name="WorkflowTemplateActiveFrom")]
        public TrimDateTime ActiveFrom
        {
		    get { 
		        // String-keyed like the properties before it; ActiveTo below follows the same
		        // pattern with its own key.
		        _activeFrom = setPropertyValue(_activeFrom,"ActiveFrom");
		        return _activeFrom;
            }
            set
            {
                _activeFrom = value;
            }

        }

	
		TrimDateTime _activeTo;

		/// <summary>
		/// [JSON name WorkflowTemplateActiveTo] WorkflowTemplate record ActiveTo
		/// </summary>
        [DataMember(Name="WorkflowTemplateActiveTo")]
        public TrimDateTime ActiveTo
        {
		    get { 
		        _activeTo = setPropertyValue(_activeTo,"ActiveTo");
		        return _activeTo;
            }
            set
            {
                _activeTo = value;
            }

        }

	
		TrimStringProperty _activeDescription;

		/// <summary>
		/// [JSON name WorkflowTemplateActiveDescription] WorkflowTemplate record ActiveDescription
		/// </summary>
        [DataMember(Name="WorkflowTemplateActiveDescription")]
        public TrimStringProperty ActiveDescription
        {
		    get { 
		        // The key "ActiveDescription" is a string literal, while the wire name adds the
		        // WorkflowTemplate prefix.
		        _activeDescription = setPropertyValue(_activeDescription,"ActiveDescription");
		        return _activeDescription;
            }
            set
            {
                _activeDescription = value;
            }


        }

	
		/// <summary>
		/// The flag is wrapped in TrimProperty&lt;bool&gt; rather than a bare bool, so a read
		/// returns the wrapper that setPropertyValue hands back.
		/// </summary>
		TrimProperty<bool> _isActive;

		/// <summary>
		/// [JSON name WorkflowTemplateIsActive] WorkflowTemplate record IsActive
		/// </summary>
        [DataMember(Name="WorkflowTemplateIsActive")]
        public TrimProperty<bool> IsActive
        {
		    get { 
		        // IsActive is the last getter in this class keyed by a string literal.
		        _isActive = setPropertyValue(_isActive,"IsActive");
		        return _isActive;
            }
            set
            {
                _isActive = value;
            }

        }

	
		TrimProperty<bool> _autoStartActivities;

		/// <summary>
		/// [JSON name WorkflowTemplateAutoStartActivities] WorkflowTemplate record AutoStartActivities
		/// </summary>
		 [ApiMember(Name="WorkflowTemplateAutoStartActivities", DataType="boolean", IsRequired=false)]    
        [DataMember(Name="WorkflowTemplateAutoStartActivities")]
        public TrimProperty<bool> AutoStartActivities
        {
		    get { 
		        // From AutoStartActivities onward, the getters key setPropertyValue with
		        // PropertyIds members instead of string literals, so a misspelt key fails at
		        // compile time rather than at run time.
		        _autoStartActivities = setPropertyValue(_autoStartActivities,PropertyIds.WorkflowTemplateAutoStartActivities);
		        return _autoStartActivities;
            }
            set
            {
                _autoStartActivities = value;
            }

        }

	
		/// <summary>
		/// Verb="GET" in the ApiMember below documents this field for GET requests only. The setter
		/// itself accepts any assignment.
		/// </summary>
		TrimDateTime _dateRegistered;

		/// <summary>
		/// [JSON name WorkflowTemplateDateRegistered] WorkflowTemplate record DateRegistered
		/// </summary>
		 [ApiMember(Name="WorkflowTemplateDateRegistered", Verb="GET", DataType="object", IsRequired=false)]    
        [DataMember(Name="WorkflowTemplateDateRegistered")]
        public TrimDateTime DateRegistered
        {
		    get { 
		        _dateRegistered = setPropertyValue(_dateRegistered,PropertyIds.WorkflowTemplateDateRegistered);
		        return _dateRegistered;
            }
            set
            {
                _dateRegistered = value;
            }

        }

	
		/// <summary>
		/// ApiAllowableValues lists the Priority enum's names as the accepted values, and
		/// DataType="string" documents the value as one of those names.
		/// </summary>
		TrimProperty<Priority> _defaultPriority;

		/// <summary>
		/// [JSON name WorkflowTemplateDefaultPriority] WorkflowTemplate record DefaultPriority
		/// </summary>
        [ApiAllowableValues("WorkflowTemplateDefaultPriority", typeof(Priority))]
		 [ApiMember(Name="WorkflowTemplateDefaultPriority", DataType="string", IsRequired=false)]    
        [DataMember(Name="WorkflowTemplateDefaultPriority")]
        public TrimProperty<Priority> DefaultPriority
        {
		    get { 
		        // The getter is keyed by PropertyIds.WorkflowTemplateDefaultPriority; the wrapper
		        // it returns carries a Priority enum value.
		        _defaultPriority = setPropertyValue(_defaultPriority,PropertyIds.WorkflowTemplateDefaultPriority);
		        return _defaultPriority;
            }
            set
            {
                _defaultPriority = value;
            }

        }

	
		TrimProperty<bool> _emailSupervisor;

		/// <summary>
		/// [JSON name WorkflowTemplateEmailSupervisor] WorkflowTemplate record EmailSupervisor
		/// </summary>
		 [ApiMember(Name="WorkflowTemplateEmailSupervisor", DataType="boolean", IsRequired=false)]    
        [DataMember(Name="WorkflowTemplateEmailSupervisor")]
        public TrimProperty<bool> EmailSupervisor
        {
		    get { 
		        _emailSupervisor = setPropertyValue(_emailSupervisor,PropertyIds.WorkflowTemplateEmailSupervisor);
		        return _emailSupervisor;
            }
            set
            {
                _emailSupervisor = value;
            }

        }

	
		/// <summary>
		/// Documented like DefaultPriority: ApiAllowableValues takes the InitiatingRecordBehavior
		/// enum's names and DataType is string.
		/// </summary>
		TrimProperty<InitiatingRecordBehavior> _initRecordBehavior;

		/// <summary>
		/// [JSON name WorkflowTemplateInitRecordBehavior] WorkflowTemplate record InitRecordBehavior
		/// </summary>
        [ApiAllowableValues("WorkflowTemplateInitRecordBehavior", typeof(InitiatingRecordBehavior))]
		 [ApiMember(Name="WorkflowTemplateInitRecordBehavior", DataType="string", IsRequired=false)]    
        [DataMember(Name="WorkflowTemplateInitRecordBehavior")]
        public TrimProperty<InitiatingRecordBehavior> InitRecordBehavior
        {
		    get { 
		        _initRecordBehavior = setPropertyValue(_initRecordBehavior,PropertyIds.WorkflowTemplateInitRecordBehavior);
		        return _initRecordBehavior;
            }
            set
            {
                _initRecordBehavior = value;
            }

        }

	
		/// <summary>
		/// LockedOn and LockStatus below are both documented as GET-only, but each still has a
		/// public setter that stores any value directly.
		/// </summary>
		TrimDateTime _lockedOn;

		/// <summary>
		/// [JSON name WorkflowTemplateLockedOn] WorkflowTemplate record LockedOn
		/// </summary>
		 [ApiMember(Name="WorkflowTemplateLockedOn", Verb="GET", DataType="object", IsRequired=false)]    
        [DataMember(Name="WorkflowTemplateLockedOn")]
        public TrimDateTime LockedOn
        {
		    get { 
		        _lockedOn = setPropertyValue(_lockedOn,PropertyIds.WorkflowTemplateLockedOn);
		        return _lockedOn;
            }
            set
            {
                _lockedOn = value;
            }

        }

	
		TrimStringProperty _lockStatus;

		/// <summary>
		/// [JSON name WorkflowTemplateLockStatus] WorkflowTemplate record LockStatus
		/// </summary>
		 [ApiMember(Name="WorkflowTemplateLockStatus", Verb="GET", DataType="string", IsRequired=false)]    
        [DataMember(Name="WorkflowTemplateLockStatus")]
        public TrimStringProperty LockStatus
        {
		    get { 
		        _lockStatus = setPropertyValue(_lockStatus,PropertyIds.WorkflowTemplateLockStatus);
		        return _lockStatus;
            }
            set
            {
                _lockStatus = value;
            }

        }

	
		/// <summary>
		/// An int wrapper documented with DataType="integer"; nothing in the getter or setter
		/// limits its range.
		/// </summary>
		TrimProperty<int> _monthsToKeep;

		/// <summary>
		/// [JSON name WorkflowTemplateMonthsToKeep] WorkflowTemplate record MonthsToKeep
		/// </summary>
		 [ApiMember(Name="WorkflowTemplateMonthsToKeep", DataType="integer", IsRequired=false)]    
        [DataMember(Name="WorkflowTemplateMonthsToKeep")]
        public TrimProperty<int> MonthsToKeep
        {
		    get { 
		        _monthsToKeep = setPropertyValue(_monthsToKeep,PropertyIds.WorkflowTemplateMonthsToKeep);
		        return _monthsToKeep;
            }
            set
            {
                _monthsToKeep = value;
            }

        }

	
		/// <summary>
		/// Name is the only member of this class whose ApiMember has IsRequired=true. That flag is
		/// documentation only, and neither accessor checks for a missing or null value.
		/// </summary>
		TrimStringProperty _name;

		/// <summary>
		/// [JSON name WorkflowTemplateName] WorkflowTemplate record Name
		/// </summary>
		 [ApiMember(Name="WorkflowTemplateName", DataType="string", IsRequired=true)]    
        [DataMember(Name="WorkflowTemplateName")]
        public TrimStringProperty Name
        {
		    get { 
		        _name = setPropertyValue(_name,PropertyIds.WorkflowTemplateName);
		        return _name;
            }
            set
            {
                _name = value;
            }

        }

	
		/// <summary>
		/// Optional free-text field, read through the same setPropertyValue pattern with its own
		/// PropertyIds key.
		/// </summary>
		TrimStringProperty _notes;

		/// <summary>
		/// [JSON name WorkflowTemplateNotes] WorkflowTemplate record Notes
		/// </summary>
		 [ApiMember(Name="WorkflowTemplateNotes", DataType="string", IsRequired=false)]    
        [DataMember(Name="WorkflowTemplateNotes")]
        public TrimStringProperty Notes
        {
		    get { 
		        _notes = setPropertyValue(_notes,PropertyIds.WorkflowTemplateNotes);
		        return _notes;
            }
            set
            {
                _notes = value;
            }

        }

	
		/// <summary>
		/// A decimal wrapper documented with DataType="number", the same type as TotalEstimatedCost
		/// further down.
		/// </summary>
		TrimProperty<decimal> _overheadCost;

		/// <summary>
		/// [JSON name WorkflowTemplateOverheadCost] WorkflowTemplate record OverheadCost
		/// </summary>
		 [ApiMember(Name="WorkflowTemplateOverheadCost", DataType="number", IsRequired=false)]    
        [DataMember(Name="WorkflowTemplateOverheadCost")]
        public TrimProperty<decimal> OverheadCost
        {
		    get { 
		        _overheadCost = setPropertyValue(_overheadCost,PropertyIds.WorkflowTemplateOverheadCost);
		        return _overheadCost;
            }
            set
            {
                _overheadCost = value;
            }

        }

	
		/// <summary>
		/// One of three boolean recalculation flags; RecalcWhenFinishLate and RecalcWhenSuspended
		/// follow with the same pattern and their own keys.
		/// </summary>
		TrimProperty<bool> _recalcWhenFinishEarly;

		/// <summary>
		/// [JSON name WorkflowTemplateRecalcWhenFinishEarly] WorkflowTemplate record RecalcWhenFinishEarly
		/// </summary>
		 [ApiMember(Name="WorkflowTemplateRecalcWhenFinishEarly", DataType="boolean", IsRequired=false)]    
        [DataMember(Name="WorkflowTemplateRecalcWhenFinishEarly")]
        public TrimProperty<bool> RecalcWhenFinishEarly
        {
		    get { 
		        _recalcWhenFinishEarly = setPropertyValue(_recalcWhenFinishEarly,PropertyIds.WorkflowTemplateRecalcWhenFinishEarly);
		        return _recalcWhenFinishEarly;
            }
            set
            {
                _recalcWhenFinishEarly = value;
            }

        }

	
		TrimProperty<bool> _recalcWhenFinishLate;

		/// <summary>
		/// [JSON name WorkflowTemplateRecalcWhenFinishLate] WorkflowTemplate record RecalcWhenFinishLate
		/// </summary>
		 [ApiMember(Name="WorkflowTemplateRecalcWhenFinishLate", DataType="boolean", IsRequired=false)]    
        [DataMember(Name="WorkflowTemplateRecalcWhenFinishLate")]
        public TrimProperty<bool> RecalcWhenFinishLate
        {
		    get { 
		        _recalcWhenFinishLate = setPropertyValue(_recalcWhenFinishLate,PropertyIds.WorkflowTemplateRecalcWhenFinishLate);
		        return _recalcWhenFinishLate;
            }
            set
            {
                _recalcWhenFinishLate = value;
            }

        }

	
		/// <summary>
		/// The last of the three recalculation flags, each documented with DataType="boolean" and
		/// IsRequired=false.
		/// </summary>
		TrimProperty<bool> _recalcWhenSuspended;

		/// <summary>
		/// [JSON name WorkflowTemplateRecalcWhenSuspended] WorkflowTemplate record RecalcWhenSuspended
		/// </summary>
		 [ApiMember(Name="WorkflowTemplateRecalcWhenSuspended", DataType="boolean", IsRequired=false)]    
        [DataMember(Name="WorkflowTemplateRecalcWhenSuspended")]
        public TrimProperty<bool> RecalcWhenSuspended
        {
		    get { 
		        _recalcWhenSuspended = setPropertyValue(_recalcWhenSuspended,PropertyIds.WorkflowTemplateRecalcWhenSuspended);
		        return _recalcWhenSuspended;
            }
            set
            {
                _recalcWhenSuspended = value;
            }

        }

	
		/// <summary>
		/// TotalEstimatedCost and TotalEstimatedDuration are both documented for GET only. Cost is
		/// a decimal wrapper, and duration is a long wrapper documented as an integer.
		/// </summary>
		TrimProperty<decimal> _totalEstimatedCost;

		/// <summary>
		/// [JSON name WorkflowTemplateTotalEstimatedCost] WorkflowTemplate record TotalEstimatedCost
		/// </summary>
		 [ApiMember(Name="WorkflowTemplateTotalEstimatedCost", Verb="GET", DataType="number", IsRequired=false)]    
        [DataMember(Name="WorkflowTemplateTotalEstimatedCost")]
        public TrimProperty<decimal> TotalEstimatedCost
        {
		    get { 
		        _totalEstimatedCost = setPropertyValue(_totalEstimatedCost,PropertyIds.WorkflowTemplateTotalEstimatedCost);
		        return _totalEstimatedCost;
            }
            set
            {
                _totalEstimatedCost = value;
            }

        }

	
		TrimProperty<long> _totalEstimatedDuration;

		/// <summary>
		/// [JSON name WorkflowTemplateTotalEstimatedDuration] WorkflowTemplate record TotalEstimatedDuration
		/// </summary>
		 [ApiMember(Name="WorkflowTemplateTotalEstimatedDuration", Verb="GET", DataType="integer", IsRequired=false)]    
        [DataMember(Name="WorkflowTemplateTotalEstimatedDuration")]
        public TrimProperty<long> TotalEstimatedDuration
        {
		    get { 
		        // The key is PropertyIds.WorkflowTemplateTotalEstimatedDuration. As with every
		        // getter here, the value returned is whatever setPropertyValue yields, not
		        // necessarily what was last assigned.
		        _totalEstimatedDuration = setPropertyValue(_totalEstimatedDuration,PropertyIds.WorkflowTemplateTotalEstimatedDuration);
		        return _totalEstimatedDuration;
            }
            set
            {
                _totalEstimatedDuration = value;
            }

        }


	}
}
