/*
 * Declares ServiceStack data contracts for a WorkflowTemplate update request, which is posted to
 * /WorkflowTemplate and answered with a WorkflowTemplatesResponse, and for an ActionDefRef
 * reference. Each data property keeps a private backing field. Reading the property passes that
 * field and a property key to the base class's setPropertyValue, casts the result, writes it back
 * into the field and returns it. Writing the property only assigns the field and makes no base
 * call. Action members such as SetUserLabel and LockWorkflowTemplate, along with NotesUpdateType,
 * are plain auto-properties and never go through the base. On the wire, DataMember names carry a
 * type prefix, and the key passed to the base is either a string literal or a PropertyIds
 * constant.
 */
namespace IXVEVO.GARROLOR.ServiceModel
{
	using System.Collections.Generic;
	using System.Linq;
	using System.Runtime.Serialization;
	using ServiceStack;

	/// <summary>
	/// Update a WorkflowTemplate object.
	/// </summary>
	[Route("/WorkflowTemplate", "POST")]
	[Api(@"Update a WorkflowTemplate object.", BodyParameter=0)]
	[DataContract]
	public class WorkflowTemplate : global::IXVEVO.GARROLOR.ServiceModel.TrimMainObject, IReturn<global::IXVEVO.GARROLOR.ServiceModel.WorkflowTemplatesResponse>, ITrimAccessControl, ITrimNotes
	{
		/// <summary>
		/// DataMember for Hidden property SetUserLabel.
		/// </summary>
		[DataMember()]
		[MainObjectActionProperty()]
		[ApiMember(Name="SetUserLabel", Description=@"Allows for the setting of a user label.", DataType="object", IsRequired=false, Verb="POST")]
		[MainActionRoute()]
		public global::IXVEVO.GARROLOR.ServiceModel.SetUserLabel SetUserLabel { get; set; }

		/// <summary>
		/// DataMember for Hidden property RemoveUserLabel.
		/// </summary>
		[DataMember()]
		[MainObjectActionProperty()]
		[ApiMember(Name="RemoveUserLabel", Description=@"Allows for the removal of an object from a user label.", DataType="object", IsRequired=false, Verb="POST")]
		[MainActionRoute()]
		public global::IXVEVO.GARROLOR.ServiceModel.RemoveUserLabel RemoveUserLabel { get; set; }

		/// <summary>
		/// DataMember for Hidden property SetActiveDateRange.
		/// </summary>
		[DataMember()]
		[MainObjectActionProperty()]
		[ApiMember(Name="SetActiveDateRange", Description=@"", DataType="object", IsRequired=false, Verb="POST")]
		[MainActionRoute()]
		public global::IXVEVO.GARROLOR.ServiceModel.SetActiveDateRange SetActiveDateRange { get; set; }

		/// <summary>
		/// DataMember for Hidden property ChangePositionWithinFavorites.
		/// </summary>
		[DataMember()]
		[MainObjectActionProperty()]
		[ApiMember(Name="ChangePositionWithinFavorites", Description=@"When search for favorites they wil be returned in this order unless another sort is used.", DataType="object", IsRequired=false, Verb="POST")]
		[MainActionRoute()]
		public global::IXVEVO.GARROLOR.ServiceModel.ChangePositionWithinFavorites ChangePositionWithinFavorites { get; set; }

		/// <summary>
		/// DataMember for Hidden property ChangePositionWithinUserLabel.
		/// </summary>
		[DataMember()]
		[MainObjectActionProperty()]
		[ApiMember(Name="ChangePositionWithinUserLabel", Description=@"When search by UserLabel they wil be returned in this order unless another sort is used.", DataType="object", IsRequired=false, Verb="POST")]
		[MainActionRoute()]
		public global::IXVEVO.GARROLOR.ServiceModel.ChangePositionWithinUserLabel ChangePositionWithinUserLabel { get; set; }

		/// <summary>
		/// DataMember for Hidden property SetUserFieldUsage.
		/// </summary>
		[DataMember()]
		[MainObjectActionProperty()]
		[ApiMember(Name="SetUserFieldUsage", Description=@"Update the list of fields that can be uses with workflows based on this template.", DataType="object", IsRequired=false, Verb="POST")]
		[MainActionRoute()]
		public global::IXVEVO.GARROLOR.ServiceModel.SetUserFieldUsage SetUserFieldUsage { get; set; }

		/// <summary>
		/// DataMember for Hidden property LockWorkflowTemplate.
		/// </summary>
		[DataMember()]
		[MainObjectActionProperty()]
		[ApiMember(Name="LockWorkflowTemplate", Description=@"", DataType="object", IsRequired=false, Verb="POST")]
		[MainActionRoute()]
		public global::IXVEVO.GARROLOR.ServiceModel.LockWorkflowTemplate LockWorkflowTemplate { get; set; }

		/// <summary>
		/// DataMember for Hidden property UnlockWorkflowTemplate.
		/// </summary>
		[DataMember()]
		[MainObjectActionProperty()]
		[ApiMember(Name="UnlockWorkflowTemplate", Description=@"", DataType="object", IsRequired=false, Verb="POST")]
		[MainActionRoute()]
		public global::IXVEVO.GARROLOR.ServiceModel.UnlockWorkflowTemplate UnlockWorkflowTemplate { get; set; }

		/// <summary>
		/// Overrides the base hook with a constant, so any base-class code that calls it on this
		/// object gets BaseObjectTypes.WorkflowTemplate no matter which properties are filled.
		/// </summary>
		protected override global::IXVEVO.GARROLOR.ServiceModel.BaseObjectTypes getTrimType()
		{
			return global::IXVEVO.GARROLOR.ServiceModel.BaseObjectTypes.WorkflowTemplate;
		}

		/// <summary>
		/// DataMember for Property ChildDocuments.
		/// </summary>
		[DataMember(Name="ChildDocuments")]
		public  System.Collections.Generic.List<global::IXVEVO.GARROLOR.ServiceModel.WorkflowTemplateDocument> ChildDocuments
		{
			// Reading is not free of side effects. The field is overwritten with whatever
			// setPropertyValue returns for the literal key "ChildDocuments". If the base hands
			// back a new list, two reads in a row give two different instances. Here the key
			// equals the wire name.
			get { _childDocuments = (System.Collections.Generic.List<global::IXVEVO.GARROLOR.ServiceModel.WorkflowTemplateDocument>)base.setPropertyValue<System.Collections.Generic.List<global::IXVEVO.GARROLOR.ServiceModel.WorkflowTemplateDocument>>(_childDocuments, "ChildDocuments"); return _childDocuments; }
			// Stores the list reference itself, not a copy. A caller that keeps the list and adds
			// to it after setting it changes what the next read passes to the base.
			set { _childDocuments = value; }
		}
		/// <summary>
		/// Starts null because List is a reference type. It changes only through the setter or when
		/// the getter stores the base result.
		/// </summary>
		private  System.Collections.Generic.List<global::IXVEVO.GARROLOR.ServiceModel.WorkflowTemplateDocument> _childDocuments;

		/// <summary>
		/// DataMember for Property AccessControlList.
		/// </summary>
		[DataMember(Name="AccessControlList")]
		public  global::IXVEVO.GARROLOR.ServiceModel.TrimAccessControlList AccessControlList
		{
			// Uses the literal key "AccessControlList", which matches its DataMember name. The
			// explicit cast lets null through unchanged and throws InvalidCastException only if
			// the base returns an object of another type.
			get { _accessControlList = (global::IXVEVO.GARROLOR.ServiceModel.TrimAccessControlList)base.setPropertyValue<global::IXVEVO.GARROLOR.ServiceModel.TrimAccessControlList>(_accessControlList, "AccessControlList"); return _accessControlList; }
			// Assigns directly, so a value set here reaches the base only on the next read of
			// AccessControlList.
			set { _accessControlList = value; }
		}
		/// <summary>
		/// Holds the last value either assigned by a caller or returned from the base during a
		/// read.
		/// </summary>
		private  global::IXVEVO.GARROLOR.ServiceModel.TrimAccessControlList _accessControlList;

		/// <summary>
		/// DataMember for Property AllowedAccessControls.
		/// </summary>
		[DataMember(Name="AllowedAccessControls")]
		public  string[] AllowedAccessControls
		{
			// The base receives the current array reference under "AllowedAccessControls". A null
			// field and an empty array are therefore distinct inputs to that call.
			get { _allowedAccessControls = (string[])base.setPropertyValue<string[]>(_allowedAccessControls, "AllowedAccessControls"); return _allowedAccessControls; }
			set { _allowedAccessControls = value; }
		}
		/// <summary>
		/// Starts null. Because arrays are reference types, later changes to the array's elements
		/// are visible through this field.
		/// </summary>
		private  string[] _allowedAccessControls;

		/// <summary>
		/// DataMember for Property AccessControl.
		/// </summary>
		[DataMember(Name="WorkflowTemplateAccessControl")]
		public  global::IXVEVO.GARROLOR.ServiceModel.TrimStringProperty AccessControl
		{
			// Serialized as WorkflowTemplateAccessControl but passed to the base under the shorter
			// literal "AccessControl". Renaming one string without the other changes either the
			// wire contract or the base lookup, but not both.
			get { _accessControl = (global::IXVEVO.GARROLOR.ServiceModel.TrimStringProperty)base.setPropertyValue<global::IXVEVO.GARROLOR.ServiceModel.TrimStringProperty>(_accessControl, "AccessControl"); return _accessControl; }
			set { _accessControl = value; }
		}
		private  global::IXVEVO.GARROLOR.ServiceModel.TrimStringProperty _accessControl;

		/// <summary>
		/// DataMember for Property ActiveFrom.
		/// </summary>
		[DataMember(Name="WorkflowTemplateActiveFrom")]
		public  global::IXVEVO.GARROLOR.ServiceModel.TrimDateTime ActiveFrom
		{
			// Uses the same split as AccessControl: the wire name is WorkflowTemplateActiveFrom
			// and the base key is "ActiveFrom". No code in this class checks that ActiveFrom falls
			// before ActiveTo.
			get { _activeFrom = (global::IXVEVO.GARROLOR.ServiceModel.TrimDateTime)base.setPropertyValue<global::IXVEVO.GARROLOR.ServiceModel.TrimDateTime>(_activeFrom, "ActiveFrom"); return _activeFrom; }
			set { _activeFrom = value; }
		}
		private  global::IXVEVO.GARROLOR.ServiceModel.TrimDateTime _activeFrom;

		/// <summary>
		/// DataMember for Property ActiveTo.
		/// </summary>
		[DataMember(Name="WorkflowTemplateActiveTo")]
		public  global::IXVEVO.GARROLOR.ServiceModel.TrimDateTime ActiveTo
		{
			// Read independently of ActiveFrom. Each getter makes its own base call, so reading
			// both dates costs two calls.
			get { _activeTo = (global::IXVEVO.GARROLOR.ServiceModel.TrimDateTime)base.setPropertyValue<global::IXVEVO.GARROLOR.ServiceModel.TrimDateTime>(_activeTo, "ActiveTo"); return _activeTo; }
			set { _activeTo = value; }
		}
		private  global::IXVEVO.GARROLOR.ServiceModel.TrimDateTime _activeTo;

		/// <summary>
		/// DataMember for Property ActiveDescription.
		/// </summary>
		[DataMember(Name="WorkflowTemplateActiveDescription")]
		public  global::IXVEVO.GARROLOR.ServiceModel.TrimStringProperty ActiveDescription
		{
			// This property and the ones above it carry no ApiMember attribute and pass string
			// literals as keys. From AutoStartActivities onward, every property instead has
			// ApiMember metadata and a PropertyIds constant.
			get { _activeDescription = (global::IXVEVO.GARROLOR.ServiceModel.TrimStringProperty)base.setPropertyValue<global::IXVEVO.GARROLOR.ServiceModel.TrimStringProperty>(_activeDescription, "ActiveDescription"); return _activeDescription; }
			set { _activeDescription = value; }
		}
		private  global::IXVEVO.GARROLOR.ServiceModel.TrimStringProperty _activeDescription;

		/// <summary>
		/// DataMember for Property IsActive.
		/// </summary>
		[DataMember(Name="WorkflowTemplateIsActive")]
		public  global::IXVEVO.GARROLOR.ServiceModel.TrimProperty<bool> IsActive
		{
			// The flag comes wrapped in TrimProperty<bool> rather than as a bare bool, and callers
			// read it through that wrapper. It is passed to the base under "IsActive".
			get { _isActive = (global::IXVEVO.GARROLOR.ServiceModel.TrimProperty<bool>)base.setPropertyValue<global::IXVEVO.GARROLOR.ServiceModel.TrimProperty<bool>>(_isActive, "IsActive"); return _isActive; }
			set { _isActive = value; }
		}
		private  global::IXVEVO.GARROLOR.ServiceModel.TrimProperty<bool> _isActive;

		/// <summary>
		/// ApiMember for Property AutoStartActivities.
		/// </summary>
		[DataMember(Name="WorkflowTemplateAutoStartActivities")]
		[ApiMember(Name="WorkflowTemplateAutoStartActivities", DataType="boolean", IsRequired=false)]
		public  global::IXVEVO.GARROLOR.ServiceModel.TrimProperty<bool> AutoStartActivities
		{
			// The key is the constant PropertyIds.WorkflowTemplateAutoStartActivities rather than
			// a literal. ApiMember documents this property as an optional boolean.
			get { _autoStartActivities = (global::IXVEVO.GARROLOR.ServiceModel.TrimProperty<bool>)base.setPropertyValue<global::IXVEVO.GARROLOR.ServiceModel.TrimProperty<bool>>(_autoStartActivities, IXVEVO.GARROLOR.ServiceModel.PropertyIds.WorkflowTemplateAutoStartActivities); return _autoStartActivities; }
			set { _autoStartActivities = value; }
		}
		private  global::IXVEVO.GARROLOR.ServiceModel.TrimProperty<bool> _autoStartActivities;

		/// <summary>
		/// ApiMember for Property DateRegistered.
		/// </summary>
		[DataMember(Name="WorkflowTemplateDateRegistered")]
		[ApiMember(Name="WorkflowTemplateDateRegistered", DataType="object", IsRequired=false, Verb="GET")]
		public  global::IXVEVO.GARROLOR.ServiceModel.TrimDateTime DateRegistered
		{
			// ApiMember marks this Verb GET, so the API metadata lists it only for reads. The
			// setter is still public, and the getter still goes through the base exactly as the
			// writable properties do.
			get { _dateRegistered = (global::IXVEVO.GARROLOR.ServiceModel.TrimDateTime)base.setPropertyValue<global::IXVEVO.GARROLOR.ServiceModel.TrimDateTime>(_dateRegistered, IXVEVO.GARROLOR.ServiceModel.PropertyIds.WorkflowTemplateDateRegistered); return _dateRegistered; }
			set { _dateRegistered = value; }
		}
		/// <summary>
		/// Starts at its type's default until a caller assigns it or the getter stores the base
		/// result.
		/// </summary>
		private  global::IXVEVO.GARROLOR.ServiceModel.TrimDateTime _dateRegistered;

		/// <summary>
		/// ApiMember for Property DefaultContainer.
		/// </summary>
		[DataMember(Name="WorkflowTemplateDefaultContainer")]
		[ApiMember(Name="WorkflowTemplateDefaultContainer", DataType="object", IsRequired=false)]
		public  global::IXVEVO.GARROLOR.ServiceModel.RecordRef DefaultContainer
		{
			// Typed as RecordRef and documented as an optional object. The read goes through the
			// base under PropertyIds.WorkflowTemplateDefaultContainer.
			get { _defaultContainer = (global::IXVEVO.GARROLOR.ServiceModel.RecordRef)base.setPropertyValue<global::IXVEVO.GARROLOR.ServiceModel.RecordRef>(_defaultContainer, IXVEVO.GARROLOR.ServiceModel.PropertyIds.WorkflowTemplateDefaultContainer); return _defaultContainer; }
			set { _defaultContainer = value; }
		}
		private  global::IXVEVO.GARROLOR.ServiceModel.RecordRef _defaultContainer;

		/// <summary>
		/// ApiMember for Property DefaultPriority.
		/// </summary>
		[DataMember(Name="WorkflowTemplateDefaultPriority")]
		[ApiMember(Name="WorkflowTemplateDefaultPriority", DataType="string", IsRequired=false)]
		[ApiAllowableValues("WorkflowTemplateDefaultPriority", typeof(global::IXVEVO.GARROLOR.ServiceModel.Priority))]
		public  global::IXVEVO.GARROLOR.ServiceModel.TrimProperty<global::IXVEVO.GARROLOR.ServiceModel.Priority> DefaultPriority
		{
			// ApiMember declares the type as string, and ApiAllowableValues draws its list from
			// the Priority enum. Clients therefore see the enum member names as the allowed
			// strings, while the C# side holds the enum inside TrimProperty.
			get { _defaultPriority = (global::IXVEVO.GARROLOR.ServiceModel.TrimProperty<global::IXVEVO.GARROLOR.ServiceModel.Priority>)base.setPropertyValue<global::IXVEVO.GARROLOR.ServiceModel.TrimProperty<global::IXVEVO.GARROLOR.ServiceModel.Priority>>(_defaultPriority, IXVEVO.GARROLOR.ServiceModel.PropertyIds.WorkflowTemplateDefaultPriority); return _defaultPriority; }
			set { _defaultPriority = value; }
		}
		private  global::IXVEVO.GARROLOR.ServiceModel.TrimProperty<global::IXVEVO.GARROLOR.ServiceModel.Priority> _defaultPriority;

		/// <summary>
		/// ApiMember for Property EmailSupervisor.
		/// </summary>
		[DataMember(Name="WorkflowTemplateEmailSupervisor")]
		[ApiMember(Name="WorkflowTemplateEmailSupervisor", DataType="boolean", IsRequired=false)]
		public  global::IXVEVO.GARROLOR.ServiceModel.TrimProperty<bool> EmailSupervisor
		{
			// An independent boolean. No code in this class ties it to Supervisor, so setting it
			// true while Supervisor is unset is not rejected here.
			get { _emailSupervisor = (global::IXVEVO.GARROLOR.ServiceModel.TrimProperty<bool>)base.setPropertyValue<global::IXVEVO.GARROLOR.ServiceModel.TrimProperty<bool>>(_emailSupervisor, IXVEVO.GARROLOR.ServiceModel.PropertyIds.WorkflowTemplateEmailSupervisor); return _emailSupervisor; }
			set { _emailSupervisor = value; }
		}
		private  global::IXVEVO.GARROLOR.ServiceModel.TrimProperty<bool> _emailSupervisor;

		/// <summary>
		/// ApiMember for Property InitRecordBehavior.
		/// </summary>
		[DataMember(Name="WorkflowTemplateInitRecordBehavior")]
		[ApiMember(Name="WorkflowTemplateInitRecordBehavior", DataType="string", IsRequired=false)]
		[ApiAllowableValues("WorkflowTemplateInitRecordBehavior", typeof(global::IXVEVO.GARROLOR.ServiceModel.InitiatingRecordBehavior))]
		public  global::IXVEVO.GARROLOR.ServiceModel.TrimProperty<global::IXVEVO.GARROLOR.ServiceModel.InitiatingRecordBehavior> InitRecordBehavior
		{
			// Like DefaultPriority, this is an enum wrapped in TrimProperty and advertised as a
			// string. Its allowed values come from InitiatingRecordBehavior.
			get { _initRecordBehavior = (global::IXVEVO.GARROLOR.ServiceModel.TrimProperty<global::IXVEVO.GARROLOR.ServiceModel.InitiatingRecordBehavior>)base.setPropertyValue<global::IXVEVO.GARROLOR.ServiceModel.TrimProperty<global::IXVEVO.GARROLOR.ServiceModel.InitiatingRecordBehavior>>(_initRecordBehavior, IXVEVO.GARROLOR.ServiceModel.PropertyIds.WorkflowTemplateInitRecordBehavior); return _initRecordBehavior; }
			set { _initRecordBehavior = value; }
		}
		private  global::IXVEVO.GARROLOR.ServiceModel.TrimProperty<global::IXVEVO.GARROLOR.ServiceModel.InitiatingRecordBehavior> _initRecordBehavior;

		/// <summary>
		/// ApiMember for Property LockedBy.
		/// </summary>
		[DataMember(Name="WorkflowTemplateLockedBy")]
		[ApiMember(Name="WorkflowTemplateLockedBy", DataType="object", IsRequired=false, Verb="GET")]
		public  global::IXVEVO.GARROLOR.ServiceModel.LocationRef LockedBy
		{
			// LockedBy, LockedOn and LockStatus are all marked Verb GET. LockedBy has the same
			// LocationRef type as Supervisor but its own key.
			get { _lockedBy = (global::IXVEVO.GARROLOR.ServiceModel.LocationRef)base.setPropertyValue<global::IXVEVO.GARROLOR.ServiceModel.LocationRef>(_lockedBy, IXVEVO.GARROLOR.ServiceModel.PropertyIds.WorkflowTemplateLockedBy); return _lockedBy; }
			set { _lockedBy = value; }
		}
		private  global::IXVEVO.GARROLOR.ServiceModel.LocationRef _lockedBy;

		/// <summary>
		/// ApiMember for Property LockedOn.
		/// </summary>
		[DataMember(Name="WorkflowTemplateLockedOn")]
		[ApiMember(Name="WorkflowTemplateLockedOn", DataType="object", IsRequired=false, Verb="GET")]
		public  global::IXVEVO.GARROLOR.ServiceModel.TrimDateTime LockedOn
		{
			// A GET-only TrimDateTime read through the base under
			// PropertyIds.WorkflowTemplateLockedOn.
			get { _lockedOn = (global::IXVEVO.GARROLOR.ServiceModel.TrimDateTime)base.setPropertyValue<global::IXVEVO.GARROLOR.ServiceModel.TrimDateTime>(_lockedOn, IXVEVO.GARROLOR.ServiceModel.PropertyIds.WorkflowTemplateLockedOn); return _lockedOn; }
			set { _lockedOn = value; }
		}
		private  global::IXVEVO.GARROLOR.ServiceModel.TrimDateTime _lockedOn;

		/// <summary>
		/// ApiMember for Property LockStatus.
		/// </summary>
		[DataMember(Name="WorkflowTemplateLockStatus")]
		[ApiMember(Name="WorkflowTemplateLockStatus", DataType="string", IsRequired=false, Verb="GET")]
		public  global::IXVEVO.GARROLOR.ServiceModel.TrimStringProperty LockStatus
		{
			// Documented as a string and typed as TrimStringProperty, not as an enum. Its allowed
			// values are therefore not listed in the metadata.
			get { _lockStatus = (global::IXVEVO.GARROLOR.ServiceModel.TrimStringProperty)base.setPropertyValue<global::IXVEVO.GARROLOR.ServiceModel.TrimStringProperty>(_lockStatus, IXVEVO.GARROLOR.ServiceModel.PropertyIds.WorkflowTemplateLockStatus); return _lockStatus; }
			set { _lockStatus = value; }
		}
		private  global::IXVEVO.GARROLOR.ServiceModel.TrimStringProperty _lockStatus;

		/// <summary>
		/// ApiMember for Property MonthsToKeep.
		/// </summary>
		[DataMember(Name="WorkflowTemplateMonthsToKeep")]
		[ApiMember(Name="WorkflowTemplateMonthsToKeep", DataType="integer", IsRequired=false)]
		public  global::IXVEVO.GARROLOR.ServiceModel.TrimProperty<int> MonthsToKeep
		{
			// Documented as an integer. This class applies no range check, so a zero or negative
			// value reaches the base exactly as it was set.
			get { _monthsToKeep = (global::IXVEVO.GARROLOR.ServiceModel.TrimProperty<int>)base.setPropertyValue<global::IXVEVO.GARROLOR.ServiceModel.TrimProperty<int>>(_monthsToKeep, IXVEVO.GARROLOR.ServiceModel.PropertyIds.WorkflowTemplateMonthsToKeep); return _monthsToKeep; }
			set { _monthsToKeep = value; }
		}
		private  global::IXVEVO.GARROLOR.ServiceModel.TrimProperty<int> _monthsToKeep;

		/// <summary>
		/// ApiMember for Property Name.
		/// </summary>
		[DataMember(Name="WorkflowTemplateName")]
		[ApiMember(Name="WorkflowTemplateName", DataType="string", IsRequired=true)]
		public  global::IXVEVO.GARROLOR.ServiceModel.TrimStringProperty Name
		{
			// The only WorkflowTemplate property marked IsRequired=true. That flag is
			// documentation metadata only: neither the getter nor the setter rejects a missing
			// name.
			get { _name = (global::IXVEVO.GARROLOR.ServiceModel.TrimStringProperty)base.setPropertyValue<global::IXVEVO.GARROLOR.ServiceModel.TrimStringProperty>(_name, IXVEVO.GARROLOR.ServiceModel.PropertyIds.WorkflowTemplateName); return _name; }
			set { _name = value; }
		}
		private  global::IXVEVO.GARROLOR.ServiceModel.TrimStringProperty _name;

		/// <summary>
		/// ApiMember for Property NotesUpdateType.
		/// </summary>
		[DataMember(Name="NotesUpdateType")]
		[ApiMember(Name="NotesUpdateType", DataType="string", IsRequired=false)]
		[ApiAllowableValues("NotesUpdateType", typeof(global::IXVEVO.GARROLOR.ServiceModel.NotesUpdateType))]
		public  global::IXVEVO.GARROLOR.ServiceModel.TrimProperty<global::IXVEVO.GARROLOR.ServiceModel.NotesUpdateType> NotesUpdateType { get; set; }

		/// <summary>
		/// ApiMember for Property Notes.
		/// </summary>
		[DataMember(Name="WorkflowTemplateNotes")]
		[ApiMember(Name="WorkflowTemplateNotes", DataType="string", IsRequired=false)]
		public  global::IXVEVO.GARROLOR.ServiceModel.TrimStringProperty Notes
		{
			// Pairs in name with the NotesUpdateType auto-property just above. That property is
			// stored directly and, unlike this one, never passed to the base.
			get { _notes = (global::IXVEVO.GARROLOR.ServiceModel.TrimStringProperty)base.setPropertyValue<global::IXVEVO.GARROLOR.ServiceModel.TrimStringProperty>(_notes, IXVEVO.GARROLOR.ServiceModel.PropertyIds.WorkflowTemplateNotes); return _notes; }
			set { _notes = value; }
		}
		private  global::IXVEVO.GARROLOR.ServiceModel.TrimStringProperty _notes;

		/// <summary>
		/// ApiMember for Property OverheadCost.
		/// </summary>
		[DataMember(Name="WorkflowTemplateOverheadCost")]
		[ApiMember(Name="WorkflowTemplateOverheadCost", DataType="number", IsRequired=false)]
		public  global::IXVEVO.GARROLOR.ServiceModel.TrimProperty<decimal> OverheadCost
		{
			// Uses decimal, documented as number. Decimal keeps base-10 amounts such as 12.50
			// exact, which a double would only approximate.
			get { _overheadCost = (global::IXVEVO.GARROLOR.ServiceModel.TrimProperty<decimal>)base.setPropertyValue<global::IXVEVO.GARROLOR.ServiceModel.TrimProperty<decimal>>(_overheadCost, IXVEVO.GARROLOR.ServiceModel.PropertyIds.WorkflowTemplateOverheadCost); return _overheadCost; }
			set { _overheadCost = value; }
		}
		private  global::IXVEVO.GARROLOR.ServiceModel.TrimProperty<decimal> _overheadCost;

		/// <summary>
		/// ApiMember for Property RecalcWhenFinishEarly.
		/// </summary>
		[DataMember(Name="WorkflowTemplateRecalcWhenFinishEarly")]
		[ApiMember(Name="WorkflowTemplateRecalcWhenFinishEarly", DataType="boolean", IsRequired=false)]
		public  global::IXVEVO.GARROLOR.ServiceModel.TrimProperty<bool> RecalcWhenFinishEarly
		{
			// The first of three recalculation flags. Each is a separate TrimProperty<bool> with
			// its own key and its own base call on every read.
			get { _recalcWhenFinishEarly = (global::IXVEVO.GARROLOR.ServiceModel.TrimProperty<bool>)base.setPropertyValue<global::IXVEVO.GARROLOR.ServiceModel.TrimProperty<bool>>(_recalcWhenFinishEarly, IXVEVO.GARROLOR.ServiceModel.PropertyIds.WorkflowTemplateRecalcWhenFinishEarly); return _recalcWhenFinishEarly; }
			set { _recalcWhenFinishEarly = value; }
		}
		private  global::IXVEVO.GARROLOR.ServiceModel.TrimProperty<bool> _recalcWhenFinishEarly;

		/// <summary>
		/// ApiMember for Property RecalcWhenFinishLate.
		/// </summary>
		[DataMember(Name="WorkflowTemplateRecalcWhenFinishLate")]
		[ApiMember(Name="WorkflowTemplateRecalcWhenFinishLate", DataType="boolean", IsRequired=false)]
		public  global::IXVEVO.GARROLOR.ServiceModel.TrimProperty<bool> RecalcWhenFinishLate
		{
			// Independent of RecalcWhenFinishEarly; setting one flag leaves the other untouched.
			get { _recalcWhenFinishLate = (global::IXVEVO.GARROLOR.ServiceModel.TrimProperty<bool>)base.setPropertyValue<global::IXVEVO.GARROLOR.ServiceModel.TrimProperty<bool>>(_recalcWhenFinishLate, IXVEVO.GARROLOR.ServiceModel.PropertyIds.WorkflowTemplateRecalcWhenFinishLate); return _recalcWhenFinishLate; }
			set { _recalcWhenFinishLate = value; }
		}
		private  global::IXVEVO.GARROLOR.ServiceModel.TrimProperty<bool> _recalcWhenFinishLate;

		/// <summary>
		/// ApiMember for Property RecalcWhenSuspended.
		/// </summary>
		[DataMember(Name="WorkflowTemplateRecalcWhenSuspended")]
		[ApiMember(Name="WorkflowTemplateRecalcWhenSuspended", DataType="boolean", IsRequired=false)]
		public  global::IXVEVO.GARROLOR.ServiceModel.TrimProperty<bool> RecalcWhenSuspended
		{
			// The third recalculation flag, read through the base under
			// PropertyIds.WorkflowTemplateRecalcWhenSuspended.
			get { _recalcWhenSuspended = (global::IXVEVO.GARROLOR.ServiceModel.TrimProperty<bool>)base.setPropertyValue<global::IXVEVO.GARROLOR.ServiceModel.TrimProperty<bool>>(_recalcWhenSuspended, IXVEVO.GARROLOR.ServiceModel.PropertyIds.WorkflowTemplateRecalcWhenSuspended); return _recalcWhenSuspended; }
			set { _recalcWhenSuspended = value; }
		}
		private  global::IXVEVO.GARROLOR.ServiceModel.TrimProperty<bool> _recalcWhenSuspended;

		/// <summary>
		/// ApiMember for Property RecordType.
		/// </summary>
		[DataMember(Name="WorkflowTemplateRecordType")]
		[ApiMember(Name="WorkflowTemplateRecordType", DataType="object", IsRequired=false)]
		public  global::IXVEVO.GARROLOR.ServiceModel.RecordTypeRef RecordType
		{
			// Typed as RecordTypeRef and documented as an optional object.
			get { _recordType = (global::IXVEVO.GARROLOR.ServiceModel.RecordTypeRef)base.setPropertyValue<global::IXVEVO.GARROLOR.ServiceModel.RecordTypeRef>(_recordType, IXVEVO.GARROLOR.ServiceModel.PropertyIds.WorkflowTemplateRecordType); return _recordType; }
			set { _recordType = value; }
		}
		private  global::IXVEVO.GARROLOR.ServiceModel.RecordTypeRef _recordType;

		/// <summary>
		/// ApiMember for Property Supervisor.
		/// </summary>
		[DataMember(Name="WorkflowTemplateSupervisor")]
		[ApiMember(Name="WorkflowTemplateSupervisor", DataType="object", IsRequired=false)]
		public  global::IXVEVO.GARROLOR.ServiceModel.LocationRef Supervisor
		{
			// A LocationRef, the same type as LockedBy, but writable in the metadata because it
			// carries no GET verb.
			get { _supervisor = (global::IXVEVO.GARROLOR.ServiceModel.LocationRef)base.setPropertyValue<global::IXVEVO.GARROLOR.ServiceModel.LocationRef>(_supervisor, IXVEVO.GARROLOR.ServiceModel.PropertyIds.WorkflowTemplateSupervisor); return _supervisor; }
			set { _supervisor = value; }
		}
		private  global::IXVEVO.GARROLOR.ServiceModel.LocationRef _supervisor;

		/// <summary>
		/// ApiMember for Property TotalEstimatedCost.
		/// </summary>
		[DataMember(Name="WorkflowTemplateTotalEstimatedCost")]
		[ApiMember(Name="WorkflowTemplateTotalEstimatedCost", DataType="number", IsRequired=false, Verb="GET")]
		public  global::IXVEVO.GARROLOR.ServiceModel.TrimProperty<decimal> TotalEstimatedCost
		{
			// GET-only and decimal. As with OverheadCost, amounts keep exact decimal digits.
			get { _totalEstimatedCost = (global::IXVEVO.GARROLOR.ServiceModel.TrimProperty<decimal>)base.setPropertyValue<global::IXVEVO.GARROLOR.ServiceModel.TrimProperty<decimal>>(_totalEstimatedCost, IXVEVO.GARROLOR.ServiceModel.PropertyIds.WorkflowTemplateTotalEstimatedCost); return _totalEstimatedCost; }
			set { _totalEstimatedCost = value; }
		}
		private  global::IXVEVO.GARROLOR.ServiceModel.TrimProperty<decimal> _totalEstimatedCost;

		/// <summary>
		/// ApiMember for Property TotalEstimatedDuration.
		/// </summary>
		[DataMember(Name="WorkflowTemplateTotalEstimatedDuration")]
		[ApiMember(Name="WorkflowTemplateTotalEstimatedDuration", DataType="integer", IsRequired=false, Verb="GET")]
		public  global::IXVEVO.GARROLOR.ServiceModel.TrimProperty<long> TotalEstimatedDuration
		{
			// Uses long, unlike the int behind MonthsToKeep. It can therefore hold values above
			// 2,147,483,647, where an int would overflow.
			get { _totalEstimatedDuration = (global::IXVEVO.GARROLOR.ServiceModel.TrimProperty<long>)base.setPropertyValue<global::IXVEVO.GARROLOR.ServiceModel.TrimProperty<long>>(_totalEstimatedDuration, IXVEVO.GARROLOR.ServiceModel.PropertyIds.WorkflowTemplateTotalEstimatedDuration); return _totalEstimatedDuration; }
			set { _totalEstimatedDuration = value; }
		}
		/// <summary>
		/// The last backing field of WorkflowTemplate, and like the others it is written on every
		/// read of its property.
		/// </summary>
		private  global::IXVEVO.GARROLOR.ServiceModel.TrimProperty<long> _totalEstimatedDuration;
	}


	/// <summary>
	/// A reference contract for an ActionDef, derived from TrimMainObjectRef instead of
	/// TrimMainObject. It has no Route attribute, IReturn or action members, so it is not routed as
	/// a request by itself here. Its properties use the same getter pass through the base.
	/// </summary>
	[DataContract]
	public class ActionDefRef : global::IXVEVO.GARROLOR.ServiceModel.TrimMainObjectRef
	{
		/// <summary>
		/// Returns the constant BaseObjectTypes.ActionDef, so base-class code calling this hook
		/// sees the action type rather than WorkflowTemplate.
		/// </summary>
		protected override global::IXVEVO.GARROLOR.ServiceModel.BaseObjectTypes getTrimType()
		{
			return global::IXVEVO.GARROLOR.ServiceModel.BaseObjectTypes.ActionDef;
		}

		/// <summary>
		/// ApiMember for Property ActionName.
		/// </summary>
		[DataMember(Name="ActionDefActionName")]
		[ApiMember(Name="ActionDefActionName", DataType="string", IsRequired=true)]
		public  global::IXVEVO.GARROLOR.ServiceModel.TrimStringProperty ActionName
		{
			// The one ActionDefRef property marked IsRequired=true. As in WorkflowTemplate, that
			// flag is metadata only and nothing here enforces it.
			get { _actionName = (global::IXVEVO.GARROLOR.ServiceModel.TrimStringProperty)base.setPropertyValue<global::IXVEVO.GARROLOR.ServiceModel.TrimStringProperty>(_actionName, IXVEVO.GARROLOR.ServiceModel.PropertyIds.ActionDefActionName); return _actionName; }
			set { _actionName = value; }
		}
		private  global::IXVEVO.GARROLOR.ServiceModel.TrimStringProperty _actionName;

		/// <summary>
		/// ApiMember for Property Assignable.
		/// </summary>
		[DataMember(Name="ActionDefAssignable")]
		[ApiMember(Name="ActionDefAssignable", DataType="boolean", IsRequired=false)]
		public  global::IXVEVO.GARROLOR.ServiceModel.TrimProperty<bool> Assignable
		{
			// An optional boolean read through the base under PropertyIds.ActionDefAssignable.
			get { _assignable = (global::IXVEVO.GARROLOR.ServiceModel.TrimProperty<bool>)base.setPropertyValue<global::IXVEVO.GARROLOR.ServiceModel.TrimProperty<bool>>(_assignable, IXVEVO.GARROLOR.ServiceModel.PropertyIds.ActionDefAssignable); return _assignable; }
			set { _assignable = value; }
		}
		private  global::IXVEVO.GARROLOR.ServiceModel.TrimProperty<bool> _assignable;

		/// <summary>
		/// ApiMember for Property Cost.
		/// </summary>
		[DataMember(Name="ActionDefCost")]
		[ApiMember(Name="ActionDefCost", DataType="number", IsRequired=false)]
		public  global::IXVEVO.GARROLOR.ServiceModel.TrimProperty<decimal> Cost
		{
			// A decimal cost kept exactly to its decimal digits, documented as number.
			get { _cost = (global::IXVEVO.GARROLOR.ServiceModel.TrimProperty<decimal>)base.setPropertyValue<global::IXVEVO.GARROLOR.ServiceModel.TrimProperty<decimal>>(_cost, IXVEVO.GARROLOR.ServiceModel.PropertyIds.ActionDefCost); return _cost; }
			set { _cost = value; }
		}
		private  global::IXVEVO.GARROLOR.ServiceModel.TrimProperty<decimal> _cost;

		/// <summary>
		/// ApiMember for Property Days.
		/// </summary>
		[DataMember(Name="ActionDefDays")]
		[ApiMember(Name="ActionDefDays", DataType="integer", IsRequired=false)]
		public  global::IXVEVO.GARROLOR.ServiceModel.TrimProperty<int> Days
		{
			// Days, Hours and Minutes are three separate int wrappers that are never combined or
			// normalized here. For example, 0 days and 30 hours stay exactly as given instead of
			// becoming 1 day and 6 hours.
			get { _days = (global::IXVEVO.GARROLOR.ServiceModel.TrimProperty<int>)base.setPropertyValue<global::IXVEVO.GARROLOR.ServiceModel.TrimProperty<int>>(_days, IXVEVO.GARROLOR.ServiceModel.PropertyIds.ActionDefDays); return _days; }
			set { _days = value; }
		}
		private  global::IXVEVO.GARROLOR.ServiceModel.TrimProperty<int> _days;

		/// <summary>
		/// ApiMember for Property Hours.
		/// </summary>
		[DataMember(Name="ActionDefHours")]
		[ApiMember(Name="ActionDefHours", DataType="integer", IsRequired=false)]
		public  global::IXVEVO.GARROLOR.ServiceModel.TrimProperty<int> Hours
		{
			// Stored apart from Days, so a value of 24 or more is not carried over into Days.
			get { _hours = (global::IXVEVO.GARROLOR.ServiceModel.TrimProperty<int>)base.setPropertyValue<global::IXVEVO.GARROLOR.ServiceModel.TrimProperty<int>>(_hours, IXVEVO.GARROLOR.ServiceModel.PropertyIds.ActionDefHours); return _hours; }
			set { _hours = value; }
		}
		private  global::IXVEVO.GARROLOR.ServiceModel.TrimProperty<int> _hours;

		/// <summary>
		/// ApiMember for Property IsProcedure.
		/// </summary>
		[DataMember(Name="ActionDefIsProcedure")]
		[ApiMember(Name="ActionDefIsProcedure", DataType="boolean", IsRequired=false, Verb="GET")]
		public  global::IXVEVO.GARROLOR.ServiceModel.TrimProperty<bool> IsProcedure
		{
			// Marked Verb GET, so the metadata documents it for reads only. The setter remains
			// public.
			get { _isProcedure = (global::IXVEVO.GARROLOR.ServiceModel.TrimProperty<bool>)base.setPropertyValue<global::IXVEVO.GARROLOR.ServiceModel.TrimProperty<bool>>(_isProcedure, IXVEVO.GARROLOR.ServiceModel.PropertyIds.ActionDefIsProcedure); return _isProcedure; }
			set { _isProcedure = value; }
		}
		private  global::IXVEVO.GARROLOR.ServiceModel.TrimProperty<bool> _isProcedure;

		/// <summary>
		/// ApiMember for Property Minutes.
		/// </summary>
		[DataMember(Name="ActionDefMinutes")]
		[ApiMember(Name="ActionDefMinutes", DataType="integer", IsRequired=false)]
		public  global::IXVEVO.GARROLOR.ServiceModel.TrimProperty<int> Minutes
		{
			// Stored apart from Hours, so 90 minutes stays 90 rather than becoming 1 hour 30.
			get { _minutes = (global::IXVEVO.GARROLOR.ServiceModel.TrimProperty<int>)base.setPropertyValue<global::IXVEVO.GARROLOR.ServiceModel.TrimProperty<int>>(_minutes, IXVEVO.GARROLOR.ServiceModel.PropertyIds.ActionDefMinutes); return _minutes; }
			set { _minutes = value; }
		}
		private  global::IXVEVO.GARROLOR.ServiceModel.TrimProperty<int> _minutes;

		/// <summary>
		/// ApiMember for Property Notes.
		/// </summary>
		[DataMember(Name="ActionDefNotes")]
		[ApiMember(Name="ActionDefNotes", DataType="string", IsRequired=false)]
		public global::IXVEVO.GARROLOR.ServiceModel.TrimStringProperty Notes
		{
			// Shares the property name Notes with WorkflowTemplate but uses a different wire name,
			// ActionDefNotes, and a different key, PropertyIds.ActionDefNotes. The two never
			// collide.
			get { _notes = (global::IXVEVO.GARROLOR.ServiceModel.TrimStringProperty)base.setPropertyValue<global::IXVEVO.GARROLOR.ServiceModel.TrimStringProperty>(_notes, IXVEVO.GARROLOR.ServiceModel.PropertyIds.ActionDefNotes); return _notes; }
			set { _notes = value; }
		}
		/// <summary>
		/// The backing field for ActionDefRef.Notes, separate from WorkflowTemplate's _notes
		/// because each class declares its own private field.
		/// </summary>
		private  global::IXVEVO.GARROLOR.ServiceModel.TrimStringProperty _notes;
	}
}
