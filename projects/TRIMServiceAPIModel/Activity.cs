/*
 * Defines the Activity data object that ServiceStack binds a POST to /Activity onto, with
 * ActivitiesResponse declared as the reply type for typed clients. Eleven action members, each its
 * own object type, sit beside dozens of data members for dates, assignees, costs, email flags and
 * child collections. Every data property except NotesUpdateType keeps its value in a private
 * backing field, and each getter passes that field to setPropertyValue and stores the result back
 * before returning it, so a read can replace what the field holds. The getters key that call
 * either by a PropertyIds member or, for the child lists and access-control members, by the
 * property's own name. Setters only store the value they are given, and the DataMember names fix
 * the wire keys, most of them the property name prefixed with Activity.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// Update a Activity object.
    /// </summary>
    [Route("/Activity", "POST")]
    [Api("Update a Activity object.", BodyParameter = 0)] 
	[DataContract]
	public class Activity : TrimMainObject, IReturn<ActivitiesResponse>, ITrimNotes, ITrimAccessControl
	{
        /// <summary>
        /// First of the eleven action members: each is serialized under its own name and documented
        /// in its ApiMember metadata for POST only. The described precondition means the completion
        /// result and any document placeholder records must already be in place when this member is
        /// sent. See ChildResults and ChildDocuments for the collections those relate to.
        /// </summary>
        [MainActionRoute]
        [MainObjectActionProperty]
        [DataMember]
        [ApiMember(Name = "CompleteActivity", IsRequired = false,
            Description = "Completes this activity. You must have preset any completion result, and attached records to any document placeholders as appropriate.",
            DataType = "object", Verb = "POST")]
        public CompleteActivity CompleteActivity { get; set; }

        /// <summary>
        /// Per its description this member covers two cases: returning a completed activity to
        /// incomplete, and rejecting an authorization. RejectActivity further down is a separate
        /// member for rejecting; see DateCompleted and IsComplete for the state this reverses.
        /// </summary>
        [MainActionRoute]
        [MainObjectActionProperty]
        [DataMember]
        [ApiMember(Name = "UncompleteActivity", IsRequired = false,
            Description = "Reverts this activity back to an uncompleted state - also used for rejecting an authorization.",
            DataType = "object", Verb = "POST")]
        public UncompleteActivity UncompleteActivity { get; set; }

        /// <summary>
        /// Described as assigning the activity to whoever is logged in when the call is made, so
        /// the result depends on the caller's identity and not on any value in the body.
        /// AssignedTo, DateAssigned and DateEarliestStart are the related data members.
        /// </summary>
        [MainActionRoute]
        [MainObjectActionProperty]
        [DataMember]
        [ApiMember(Name = "AcquireActivity", IsRequired = false,
            Description = "Acquires this activity by assigning it to the currently logged in user.",
            DataType = "object", Verb = "POST")]
        public AcquireActivity AcquireActivity { get; set; }

        /// <summary>
        /// The counterpart of AcquireActivity: per its description the assignee returns to the
        /// original one, which is the value OriginalAssignee reports.
        /// </summary>
        [MainActionRoute]
        [MainObjectActionProperty]
        [DataMember]
        [ApiMember(Name = "RelinquishActivity", IsRequired = false,
            Description = "Resets the assignee of this activity back to its original assignee.",
            DataType = "object", Verb = "POST")]
        public RelinquishActivity RelinquishActivity { get; set; }

        /// <summary>
        /// Only meaningful after SuspendActivity; see State, DateSuspended and DateSuspendedUntil
        /// for the suspension data this undoes.
        /// </summary>
        [MainActionRoute]
        [MainObjectActionProperty]
        [DataMember]
        [ApiMember(Name = "ResumeActivity", IsRequired = false,
            Description = "Reverts an activity back from a suspended state.",
            DataType = "object", Verb = "POST")]
        public ResumeActivity ResumeActivity { get; set; }
        
        /// <summary>
        /// Marks that work has begun; DateStarted and IsReadyToStart are the related data members.
        /// </summary>
        [MainActionRoute]
        [MainObjectActionProperty]
        [DataMember]
        [ApiMember(Name = "StartActivity", IsRequired = false,
            Description = "Indicates that work has commenced on this activity.",
            DataType = "object", Verb = "POST")]
        public StartActivity StartActivity { get; set; }

        /// <summary>
        /// Applies to activities that need authorization on completion (see RequiresAuthorization);
        /// DateAuthorized and ChildAuthorizations hold the related data.
        /// </summary>
        [MainActionRoute]
        [MainObjectActionProperty]
        [DataMember]
        [ApiMember(Name = "AuthorizeActivity", IsRequired = false,
            Description = "Authorizes the completion of this activity",
            DataType = "object", Verb = "POST")]
        public AuthorizeActivity AuthorizeActivity { get; set; }

        /// <summary>
        /// Unlike UncompleteActivity, which acts on this activity alone, the description says this
        /// one steps back to an earlier activity and resets every activity on the way to
        /// incomplete, so it can affect more than this object.
        /// </summary>
        [MainActionRoute]
        [MainObjectActionProperty]
        [DataMember]
        [ApiMember(Name = "RollbackActivity", IsRequired = false,
            Description = "Reverts workflow processing back to a preceding activity, resetting completed state to incomplete for all activities involved",
            DataType = "object", Verb = "POST")]
        public RollbackActivity RollbackActivity { get; set; }

        /// <summary>
        /// Per its description the suspension lasts for a nominated duration; DateSuspendedUntil,
        /// ReasonForSuspension, SuspendedBy and TotalSuspensionDuration are the data members
        /// describing a suspension.
        /// </summary>
        [MainActionRoute]
        [MainObjectActionProperty]
        [DataMember]
        [ApiMember(Name = "SuspendActivity", IsRequired = false,
            Description = "Suspends work on this activity for the nominated duration - usually required when waiting for outside input.",
            DataType = "object", Verb = "POST")]
        public SuspendActivity SuspendActivity { get; set; }

        /// <summary>
        /// Rejection of an authorization; UncompleteActivity's description claims the same purpose,
        /// so both members target that outcome.
        /// </summary>
        [MainActionRoute]
        [MainObjectActionProperty]
        [DataMember]
        [ApiMember(Name = "RejectActivity", IsRequired = false,
            Description = "Rejects the authorization of this activity.",
            DataType = "object", Verb = "POST")]
        public RejectActivity RejectActivity { get; set; }

        /// <summary>
        /// Reassignment member; OriginalAssignee, AssignedTo and EmailReassigned are the data
        /// members that relate to reassignment.
        /// </summary>
        [MainActionRoute]
        [MainObjectActionProperty]
        [DataMember]
        [ApiMember(Name = "ReassignActivity", IsRequired = false,
            Description = "Rejects the authorization of this activity.",
            DataType = "object", Verb = "POST")]
        public ReassignActivity ReassignActivity { get; set; }


        /// <summary>
        /// The only override in this class: it returns the constant BaseObjectTypes.Activity
        /// whatever the instance holds, telling code that asks through this protected hook which
        /// object type the DTO models.
        /// </summary>
        protected override BaseObjectTypes getTrimType()
		{
			return BaseObjectTypes.Activity;
		} 
		/// <summary>
		/// Backing field for the first of six child collections; each list stays null until it is
		/// set or until setPropertyValue hands back a value on a read.
		/// </summary>
		private List<ActivityAuthorization> _childAuthorizations;
		[DataMember(Name="ChildAuthorizations")]
		public List<ActivityAuthorization> ChildAuthorizations
		{
			get
			{
				// The six child lists and the three access-control members pass nameof(...) rather
				// than a PropertyIds member, so renaming the property also changes the key given
				// to setPropertyValue; the other getters pass a PropertyIds member.
				_childAuthorizations = this.setPropertyValue(_childAuthorizations, nameof(ChildAuthorizations));
				return _childAuthorizations;
			}
			set
			{
				_childAuthorizations = value;
			}
		}

		/// <summary>
		/// Child documents, the collection CompleteActivity's description refers to when it
		/// requires records to be attached to document placeholders.
		/// </summary>
		private List<ActivityDocument> _childDocuments;
		[DataMember(Name="ChildDocuments")]
		public List<ActivityDocument> ChildDocuments
		{
			get
			{
				// Same read pattern as ChildAuthorizations: the field is overwritten with whatever
				// setPropertyValue returns, so a list assigned through the setter may not be the
				// instance a later read returns.
				_childDocuments = this.setPropertyValue(_childDocuments, nameof(ChildDocuments));
				return _childDocuments;
			}
			set
			{
				_childDocuments = value;
			}
		}

		/// <summary>
		/// Child email recipients; the Email... flags further down decide when status mail goes
		/// out, and this list holds the children tied to that mail.
		/// </summary>
		private List<ActivityEmailRecipient> _childEmailRecipients;
		[DataMember(Name="ChildEmailRecipients")]
		public List<ActivityEmailRecipient> ChildEmailRecipients
		{
			get
			{
				// Keyed by the string "ChildEmailRecipients", which also matches the DataMember
				// name here.
				_childEmailRecipients = this.setPropertyValue(_childEmailRecipients, nameof(ChildEmailRecipients));
				return _childEmailRecipients;
			}
			set
			{
				_childEmailRecipients = value;
			}
		}

		/// <summary>
		/// Child escalations; EscalatedTo and EmailEscalated are the single-valued members that
		/// relate to escalation.
		/// </summary>
		private List<ActivityEscalation> _childEscalations;
		[DataMember(Name="ChildEscalations")]
		public List<ActivityEscalation> ChildEscalations
		{
			get
			{
				// Getter side effect as above; two reads in a row each call setPropertyValue
				// again, so no result is cached beyond the field itself.
				_childEscalations = this.setPropertyValue(_childEscalations, nameof(ChildEscalations));
				return _childEscalations;
			}
			set
			{
				_childEscalations = value;
			}
		}

		/// <summary>
		/// Child results, the choices behind the single Result string further down;
		/// SingleResultOnly limits how many of them may be picked on completion.
		/// </summary>
		private List<ActivityResult> _childResults;
		[DataMember(Name="ChildResults")]
		public List<ActivityResult> ChildResults
		{
			get
			{
				// Keyed by nameof(ChildResults), keeping the key in step with the property name if
				// it is renamed.
				_childResults = this.setPropertyValue(_childResults, nameof(ChildResults));
				return _childResults;
			}
			set
			{
				_childResults = value;
			}
		}

		/// <summary>
		/// Child start conditions, the last of the six collections; IsReadyToStart is the data
		/// member that reports on readiness.
		/// </summary>
		private List<ActivityStartCondition> _childStartConditions;
		[DataMember(Name="ChildStartConditions")]
		public List<ActivityStartCondition> ChildStartConditions
		{
			get
			{
				// Same nameof-keyed read pattern as the other child lists.
				_childStartConditions = this.setPropertyValue(_childStartConditions, nameof(ChildStartConditions));
				return _childStartConditions;
			}
			set
			{
				_childStartConditions = value;
			}
		}

		/// <summary>
		/// Backing field for the full access control list; it and the two members below are the
		/// access-control data this class carries alongside ITrimAccessControl.
		/// </summary>
		private TrimAccessControlList _accessControlList;
			/// <summary>
		/// Complete Access Control list for the Activity object.
		/// </summary>
		[DataMember(Name="AccessControlList")]
		public TrimAccessControlList AccessControlList
		{
			get
			{
				// Keyed by nameof(AccessControlList); the wire name is the same string, with no
				// Activity prefix.
				_accessControlList = this.setPropertyValue(_accessControlList, nameof(AccessControlList));
				return _accessControlList;
			}
			set
			{ _accessControlList = value; }
		}

		/// <summary>
		/// Plain string array with no Trim wrapper type, unlike most members here; null until set
		/// or until a read replaces it.
		/// </summary>
		private string[] _allowedAccessControls;
		[DataMember(Name="AllowedAccessControls")]
		public string[] AllowedAccessControls
		{
			get
			{
				// Same nameof-keyed read as the members above it.
				_allowedAccessControls = this.setPropertyValue(_allowedAccessControls, nameof(AllowedAccessControls));
				return _allowedAccessControls;
			}
			set
			{ _allowedAccessControls = value; }
		}

		/// <summary>
		/// The property is named AccessControl, but DataMember puts it on the wire as
		/// ActivityAccessControl, so a JSON body must use that longer key.
		/// </summary>
		private TrimStringProperty _accessControl;
		/// <summary>
		/// Applies a security descriptor to the Activity object.
		/// </summary>
		[DataMember(Name="ActivityAccessControl")]
		public TrimStringProperty AccessControl
		{
			get
			{
				// The key passed here is "AccessControl" from nameof, which differs from the wire
				// name ActivityAccessControl; changing one does not change the other.
				_accessControl = this.setPropertyValue(_accessControl, nameof(AccessControl));
				return _accessControl;
			}
			set
			{ _accessControl = value; }
		}

		/// <summary>
		/// From here on each getter is keyed by a PropertyIds member. A body field named
		/// "ActivityActivityId" binds to this property, and its ApiMember metadata lists it under
		/// GET only.
		/// </summary>
		private TrimProperty<int> _activityId;
		/// <summary>
		/// Internal TRIM id
		/// </summary>
		[ApiMember(Name = "ActivityActivityId", IsRequired = false, DataType = "integer", Verb = "GET")]
		[DataMember(Name="ActivityActivityId")]
		public TrimProperty<int> ActivityId
		{
			get
			{
				// PropertyIds.ActivityActivityId matches the DataMember name; the later getters
				// follow the same pairing of wire name and PropertyIds member.
				_activityId = this.setPropertyValue(_activityId, PropertyIds.ActivityActivityId);
				return _activityId;
			}
			set
			{ _activityId = value; }
		}

		/// <summary>
		/// An enum-typed property: ApiAllowableValues lists the Priority enum's members as the
		/// accepted values and the metadata gives its type as string, so clients send names, not
		/// numbers.
		/// </summary>
		private TrimProperty<Priority> _activityPriority;
		/// <summary>
		/// Priority
		/// </summary>
		/// <remarks>
		/// <para>How urgent it is that a task is acted upon.
		/// </para>
		/// </remarks>
        [ApiMember(Name = "ActivityActivityPriority", IsRequired = false, DataType = "string")]
		[DataMember(Name="ActivityActivityPriority")]
		[ApiAllowableValues("ActivityActivityPriority", typeof (Priority))]
		public TrimProperty<Priority> ActivityPriority
		{
			get
			{
				// Same read pattern: the wrapped Priority is replaced by whatever setPropertyValue
				// returns for PropertyIds.ActivityActivityPriority.
				_activityPriority = this.setPropertyValue(_activityPriority, PropertyIds.ActivityActivityPriority);
				return _activityPriority;
			}
			set
			{ _activityPriority = value; }
		}

		/// <summary>
		/// Decimal inside the wrapper, documented as number; the estimate lives separately in
		/// EstimatedCost, so the two can be compared.
		/// </summary>
		private TrimProperty<decimal> _actualCost;
		/// <summary>
		/// Actual money spent
		/// </summary>
		[ApiMember(Name = "ActivityActualCost", IsRequired = false, DataType = "number")]
		[DataMember(Name="ActivityActualCost")]
		public TrimProperty<decimal> ActualCost
		{
			get
			{
				_actualCost = this.setPropertyValue(_actualCost, PropertyIds.ActivityActualCost);
				return _actualCost;
			}
			set
			{ _actualCost = value; }
		}

		/// <summary>
		/// Held as long and documented as integer; EstimatedDuration and ScheduledDuration use the
		/// same type, so the three can be compared directly.
		/// </summary>
		private TrimProperty<long> _actualDuration;
		/// <summary>
		/// Actual time spent
		/// </summary>
		[ApiMember(Name = "ActivityActualDuration", IsRequired = false, DataType = "integer")]
		[DataMember(Name="ActivityActualDuration")]
		public TrimProperty<long> ActualDuration
		{
			get
			{
				_actualDuration = this.setPropertyValue(_actualDuration, PropertyIds.ActivityActualDuration);
				return _actualDuration;
			}
			set
			{ _actualDuration = value; }
		}

		/// <summary>
		/// Location reference documented for GET only; AssignedTo, by contrast, carries no verb
		/// restriction in its metadata.
		/// </summary>
		private LocationRef _assignedBy;
		/// <summary>
		/// Who assigned this task
		/// </summary>
		[ApiMember(Name = "ActivityAssignedBy", IsRequired = false, DataType = "object", Verb = "GET")]
		[DataMember(Name="ActivityAssignedBy")]
		public LocationRef AssignedBy
		{
			get
			{
				_assignedBy = this.setPropertyValue(_assignedBy, PropertyIds.ActivityAssignedBy);
				return _assignedBy;
			}
			set
			{ _assignedBy = value; }
		}

		/// <summary>
		/// The current assignee; AcquireActivity and RelinquishActivity are the action members
		/// whose descriptions change who this is.
		/// </summary>
		private LocationRef _assignedTo;
		/// <summary>
		/// Location currently assigned to the activity
		/// </summary>
		[ApiMember(Name = "ActivityAssignedTo", IsRequired = false, DataType = "object")]
		[DataMember(Name="ActivityAssignedTo")]
		public LocationRef AssignedTo
		{
			get
			{
				_assignedTo = this.setPropertyValue(_assignedTo, PropertyIds.ActivityAssignedTo);
				return _assignedTo;
			}
			set
			{ _assignedTo = value; }
		}

		/// <summary>
		/// Boolean flag whose summary ties skipping to an unskippable condition; when false,
		/// completion waits for a result to be set (see Result and ChildResults).
		/// </summary>
		private TrimProperty<bool> _autoComplete;
		/// <summary>
		/// Indicates that the task will skip as soon as its unskippable condition no longer applies - otherwise the task waits for the completion result to be set before completing
		/// </summary>
		[ApiMember(Name = "ActivityAutoComplete", IsRequired = false, DataType = "boolean")]
		[DataMember(Name="ActivityAutoComplete")]
		public TrimProperty<bool> AutoComplete
		{
			get
			{
				_autoComplete = this.setPropertyValue(_autoComplete, PropertyIds.ActivityAutoComplete);
				return _autoComplete;
			}
			set
			{ _autoComplete = value; }
		}

		/// <summary>
		/// Read-side record of who completed the activity; its metadata lists it for GET only.
		/// </summary>
		private LocationRef _completedBy;
		/// <summary>
		/// Who completed this activity
		/// </summary>
		[ApiMember(Name = "ActivityCompletedBy", IsRequired = false, DataType = "object", Verb = "GET")]
		[DataMember(Name="ActivityCompletedBy")]
		public LocationRef CompletedBy
		{
			get
			{
				_completedBy = this.setPropertyValue(_completedBy, PropertyIds.ActivityCompletedBy);
				return _completedBy;
			}
			set
			{ _completedBy = value; }
		}

		/// <summary>
		/// Documented for GET only and derived from the due date per its summary; compare DateDue
		/// and DateCompleted.
		/// </summary>
		private TrimProperty<bool> _completedOnTime;
		/// <summary>
		/// Indicates if the activity was completed before its due date
		/// </summary>
		[ApiMember(Name = "ActivityCompletedOnTime", IsRequired = false, DataType = "boolean", Verb = "GET")]
		[DataMember(Name="ActivityCompletedOnTime")]
		public TrimProperty<bool> CompletedOnTime
		{
			get
			{
				_completedOnTime = this.setPropertyValue(_completedOnTime, PropertyIds.ActivityCompletedOnTime);
				return _completedOnTime;
			}
			set
			{ _completedOnTime = value; }
		}

		/// <summary>
		/// The first of the TrimDateTime members; each uses the same backing-field and
		/// setPropertyValue pattern with its own PropertyIds key.
		/// </summary>
		private TrimDateTime _dateAssigned;
		/// <summary>
		/// The time at which this activity was assigned
		/// </summary>
		[ApiMember(Name = "ActivityDateAssigned", IsRequired = false, DataType = "object", Verb = "GET")]
		[DataMember(Name="ActivityDateAssigned")]
		public TrimDateTime DateAssigned
		{
			get
			{
				_dateAssigned = this.setPropertyValue(_dateAssigned, PropertyIds.ActivityDateAssigned);
				return _dateAssigned;
			}
			set
			{ _dateAssigned = value; }
		}

		/// <summary>
		/// Set in step with AuthorizeActivity per the summary; meaningful only when
		/// RequiresAuthorization applies.
		/// </summary>
		private TrimDateTime _dateAuthorized;
		/// <summary>
		/// The time that this activity was authorized
		/// </summary>
		[ApiMember(Name = "ActivityDateAuthorized", IsRequired = false, DataType = "object", Verb = "GET")]
		[DataMember(Name="ActivityDateAuthorized")]
		public TrimDateTime DateAuthorized
		{
			get
			{
				_dateAuthorized = this.setPropertyValue(_dateAuthorized, PropertyIds.ActivityDateAuthorized);
				return _dateAuthorized;
			}
			set
			{ _dateAuthorized = value; }
		}

		/// <summary>
		/// One of the few date members whose metadata carries no GET-only restriction; DateStarted
		/// is another.
		/// </summary>
		private TrimDateTime _dateCompleted;
		/// <summary>
		/// The time at which this activity was completed
		/// </summary>
		[ApiMember(Name = "ActivityDateCompleted", IsRequired = false, DataType = "object")]
		[DataMember(Name="ActivityDateCompleted")]
		public TrimDateTime DateCompleted
		{
			get
			{
				_dateCompleted = this.setPropertyValue(_dateCompleted, PropertyIds.ActivityDateCompleted);
				return _dateCompleted;
			}
			set
			{ _dateCompleted = value; }
		}

		/// <summary>
		/// The due date that IsOverdue and CompletedOnTime are described in terms of.
		/// </summary>
		private TrimDateTime _dateDue;
		/// <summary>
		/// Date this task is due
		/// </summary>
		[ApiMember(Name = "ActivityDateDue", IsRequired = false, DataType = "object", Verb = "GET")]
		[DataMember(Name="ActivityDateDue")]
		public TrimDateTime DateDue
		{
			get
			{
				_dateDue = this.setPropertyValue(_dateDue, PropertyIds.ActivityDateDue);
				return _dateDue;
			}
			set
			{ _dateDue = value; }
		}

		/// <summary>
		/// Paired with DateLatestStart below to give the window in which the activity is expected
		/// to begin.
		/// </summary>
		private TrimDateTime _dateEarliestStart;
		/// <summary>
		/// Earliest time at which this Activity may be acquired
		/// </summary>
		[ApiMember(Name = "ActivityDateEarliestStart", IsRequired = false, DataType = "object", Verb = "GET")]
		[DataMember(Name="ActivityDateEarliestStart")]
		public TrimDateTime DateEarliestStart
		{
			get
			{
				_dateEarliestStart = this.setPropertyValue(_dateEarliestStart, PropertyIds.ActivityDateEarliestStart);
				return _dateEarliestStart;
			}
			set
			{ _dateEarliestStart = value; }
		}

		/// <summary>
		/// Its summary notes that SCHEDULED is only a display title for this value, although the
		/// member is named LatestStart.
		/// </summary>
		private TrimDateTime _dateLatestStart;
		/// <summary>
		/// Date this task is scheduled to start - SCHEDULED is title only
		/// </summary>
		[ApiMember(Name = "ActivityDateLatestStart", IsRequired = false, DataType = "object", Verb = "GET")]
		[DataMember(Name="ActivityDateLatestStart")]
		public TrimDateTime DateLatestStart
		{
			get
			{
				_dateLatestStart = this.setPropertyValue(_dateLatestStart, PropertyIds.ActivityDateLatestStart);
				return _dateLatestStart;
			}
			set
			{ _dateLatestStart = value; }
		}

		/// <summary>
		/// Pairs with WasSkipped; per the AutoComplete summary, skipping can happen without a
		/// result being chosen.
		/// </summary>
		private TrimDateTime _dateSkipped;
		/// <summary>
		/// The time that this activity was skipped.
		/// </summary>
		[ApiMember(Name = "ActivityDateSkipped", IsRequired = false, DataType = "object", Verb = "GET")]
		[DataMember(Name="ActivityDateSkipped")]
		public TrimDateTime DateSkipped
		{
			get
			{
				_dateSkipped = this.setPropertyValue(_dateSkipped, PropertyIds.ActivityDateSkipped);
				return _dateSkipped;
			}
			set
			{ _dateSkipped = value; }
		}

		/// <summary>
		/// Has no GET-only restriction in its metadata, unlike most other date members;
		/// StartActivity is the related action member.
		/// </summary>
		private TrimDateTime _dateStarted;
		/// <summary>
		/// The time at which this activity was started
		/// </summary>
		[ApiMember(Name = "ActivityDateStarted", IsRequired = false, DataType = "object")]
		[DataMember(Name="ActivityDateStarted")]
		public TrimDateTime DateStarted
		{
			get
			{
				_dateStarted = this.setPropertyValue(_dateStarted, PropertyIds.ActivityDateStarted);
				return _dateStarted;
			}
			set
			{ _dateStarted = value; }
		}

		/// <summary>
		/// Start of the current suspension; DateSuspendedUntil below marks its planned end.
		/// </summary>
		private TrimDateTime _dateSuspended;
		/// <summary>
		/// The time that this activity was suspended
		/// </summary>
		[ApiMember(Name = "ActivityDateSuspended", IsRequired = false, DataType = "object", Verb = "GET")]
		[DataMember(Name="ActivityDateSuspended")]
		public TrimDateTime DateSuspended
		{
			get
			{
				_dateSuspended = this.setPropertyValue(_dateSuspended, PropertyIds.ActivityDateSuspended);
				return _dateSuspended;
			}
			set
			{ _dateSuspended = value; }
		}

		/// <summary>
		/// Planned end of the suspension, set per SuspendActivity's described nominated duration.
		/// </summary>
		private TrimDateTime _dateSuspendedUntil;
		/// <summary>
		/// The time that this activity will exit its suspended state
		/// </summary>
		[ApiMember(Name = "ActivityDateSuspendedUntil", IsRequired = false, DataType = "object", Verb = "GET")]
		[DataMember(Name="ActivityDateSuspendedUntil")]
		public TrimDateTime DateSuspendedUntil
		{
			get
			{
				_dateSuspendedUntil = this.setPropertyValue(_dateSuspendedUntil, PropertyIds.ActivityDateSuspendedUntil);
				return _dateSuspendedUntil;
			}
			set
			{ _dateSuspendedUntil = value; }
		}

		/// <summary>
		/// Workflow template reference; Template further down is described the same way and is
		/// keyed by a different PropertyIds member.
		/// </summary>
		private WorkflowTemplateRef _derivedFromTemplate;
		/// <summary>
		/// The workflow template that this task was based on
		/// </summary>
		[ApiMember(Name = "ActivityDerivedFromTemplate", IsRequired = false, DataType = "object", Verb = "GET")]
		[DataMember(Name="ActivityDerivedFromTemplate")]
		public WorkflowTemplateRef DerivedFromTemplate
		{
			get
			{
				_derivedFromTemplate = this.setPropertyValue(_derivedFromTemplate, PropertyIds.ActivityDerivedFromTemplate);
				return _derivedFromTemplate;
			}
			set
			{ _derivedFromTemplate = value; }
		}

		/// <summary>
		/// The first of nine boolean email flags; each is keyed by its own PropertyIds member and
		/// documented without a verb restriction.
		/// </summary>
		private TrimProperty<bool> _emailAssigned;
		/// <summary>
		/// Indicates whether status mail will be sent when this activity is assigned 
		/// </summary>
		[ApiMember(Name = "ActivityEmailAssigned", IsRequired = false, DataType = "boolean")]
		[DataMember(Name="ActivityEmailAssigned")]
		public TrimProperty<bool> EmailAssigned
		{
			get
			{
				_emailAssigned = this.setPropertyValue(_emailAssigned, PropertyIds.ActivityEmailAssigned);
				return _emailAssigned;
			}
			set
			{ _emailAssigned = value; }
		}

		/// <summary>
		/// Notification when the activity becomes ready for authorization; relates to
		/// RequiresAuthorization.
		/// </summary>
		private TrimProperty<bool> _emailAuthorizable;
		/// <summary>
		/// Indicates whether the assignee should be notified when this activity is ready for authorization
		/// </summary>
		[ApiMember(Name = "ActivityEmailAuthorizable", IsRequired = false, DataType = "boolean")]
		[DataMember(Name="ActivityEmailAuthorizable")]
		public TrimProperty<bool> EmailAuthorizable
		{
			get
			{
				_emailAuthorizable = this.setPropertyValue(_emailAuthorizable, PropertyIds.ActivityEmailAuthorizable);
				return _emailAuthorizable;
			}
			set
			{ _emailAuthorizable = value; }
		}

		/// <summary>
		/// Status mail on completion; fired by the same completion that CompleteActivity performs.
		/// </summary>
		private TrimProperty<bool> _emailCompleted;
		/// <summary>
		/// Indicates whether status mail will be sent when this activity is completed 
		/// </summary>
		[ApiMember(Name = "ActivityEmailCompleted", IsRequired = false, DataType = "boolean")]
		[DataMember(Name="ActivityEmailCompleted")]
		public TrimProperty<bool> EmailCompleted
		{
			get
			{
				_emailCompleted = this.setPropertyValue(_emailCompleted, PropertyIds.ActivityEmailCompleted);
				return _emailCompleted;
			}
			set
			{ _emailCompleted = value; }
		}

		/// <summary>
		/// Notification to the assignee when the activity becomes current.
		/// </summary>
		private TrimProperty<bool> _emailCurrent;
		/// <summary>
		/// Indicates whether the assignee should be notified when this activity become current
		/// </summary>
		[ApiMember(Name = "ActivityEmailCurrent", IsRequired = false, DataType = "boolean")]
		[DataMember(Name="ActivityEmailCurrent")]
		public TrimProperty<bool> EmailCurrent
		{
			get
			{
				_emailCurrent = this.setPropertyValue(_emailCurrent, PropertyIds.ActivityEmailCurrent);
				return _emailCurrent;
			}
			set
			{ _emailCurrent = value; }
		}

		/// <summary>
		/// Notification to escalatees; see EscalatedTo and ChildEscalations.
		/// </summary>
		private TrimProperty<bool> _emailEscalated;
		/// <summary>
		/// Indicates whether the ecalatees should be notified when this activity is escalated
		/// </summary>
		[ApiMember(Name = "ActivityEmailEscalated", IsRequired = false, DataType = "boolean")]
		[DataMember(Name="ActivityEmailEscalated")]
		public TrimProperty<bool> EmailEscalated
		{
			get
			{
				_emailEscalated = this.setPropertyValue(_emailEscalated, PropertyIds.ActivityEmailEscalated);
				return _emailEscalated;
			}
			set
			{ _emailEscalated = value; }
		}

		/// <summary>
		/// Overdue mail flag; OverdueReminderInterval sets the spacing of repeated reminders while
		/// this is enabled.
		/// </summary>
		private TrimProperty<bool> _emailOverdue;
		/// <summary>
		/// Indicates whether status mail will be sent when this activity becomes overdue 
		/// </summary>
		[ApiMember(Name = "ActivityEmailOverdue", IsRequired = false, DataType = "boolean")]
		[DataMember(Name="ActivityEmailOverdue")]
		public TrimProperty<bool> EmailOverdue
		{
			get
			{
				_emailOverdue = this.setPropertyValue(_emailOverdue, PropertyIds.ActivityEmailOverdue);
				return _emailOverdue;
			}
			set
			{ _emailOverdue = value; }
		}

		/// <summary>
		/// Notification on reassignment; see ReassignActivity and OriginalAssignee.
		/// </summary>
		private TrimProperty<bool> _emailReassigned;
		/// <summary>
		/// Indicates whether the assignee should be notified if this activity is reassigned
		/// </summary>
		[ApiMember(Name = "ActivityEmailReassigned", IsRequired = false, DataType = "boolean")]
		[DataMember(Name="ActivityEmailReassigned")]
		public TrimProperty<bool> EmailReassigned
		{
			get
			{
				_emailReassigned = this.setPropertyValue(_emailReassigned, PropertyIds.ActivityEmailReassigned);
				return _emailReassigned;
			}
			set
			{ _emailReassigned = value; }
		}

		/// <summary>
		/// Notification on skipping; see WasSkipped and DateSkipped.
		/// </summary>
		private TrimProperty<bool> _emailSkipped;
		/// <summary>
		/// Indicates whether the assignee should be notified if this activity is skipped
		/// </summary>
		[ApiMember(Name = "ActivityEmailSkipped", IsRequired = false, DataType = "boolean")]
		[DataMember(Name="ActivityEmailSkipped")]
		public TrimProperty<bool> EmailSkipped
		{
			get
			{
				_emailSkipped = this.setPropertyValue(_emailSkipped, PropertyIds.ActivityEmailSkipped);
				return _emailSkipped;
			}
			set
			{ _emailSkipped = value; }
		}

		/// <summary>
		/// Status mail when the activity is undone, the state change UncompleteActivity performs.
		/// </summary>
		private TrimProperty<bool> _emailUndone;
		/// <summary>
		/// Indicates whether status mail will be sent when this activity is undone 
		/// </summary>
		[ApiMember(Name = "ActivityEmailUndone", IsRequired = false, DataType = "boolean")]
		[DataMember(Name="ActivityEmailUndone")]
		public TrimProperty<bool> EmailUndone
		{
			get
			{
				_emailUndone = this.setPropertyValue(_emailUndone, PropertyIds.ActivityEmailUndone);
				return _emailUndone;
			}
			set
			{ _emailUndone = value; }
		}

		/// <summary>
		/// Escalation target; documented for GET only, like OriginalAssignee.
		/// </summary>
		private LocationRef _escalatedTo;
		/// <summary>
		/// Where an escalated has been issued, the location that it was escalated to
		/// </summary>
		[ApiMember(Name = "ActivityEscalatedTo", IsRequired = false, DataType = "object", Verb = "GET")]
		[DataMember(Name="ActivityEscalatedTo")]
		public LocationRef EscalatedTo
		{
			get
			{
				_escalatedTo = this.setPropertyValue(_escalatedTo, PropertyIds.ActivityEscalatedTo);
				return _escalatedTo;
			}
			set
			{ _escalatedTo = value; }
		}

		/// <summary>
		/// Planned cost, paired with ActualCost above.
		/// </summary>
		private TrimProperty<decimal> _estimatedCost;
		/// <summary>
		/// Estimated money to be spent
		/// </summary>
		[ApiMember(Name = "ActivityEstimatedCost", IsRequired = false, DataType = "number")]
		[DataMember(Name="ActivityEstimatedCost")]
		public TrimProperty<decimal> EstimatedCost
		{
			get
			{
				_estimatedCost = this.setPropertyValue(_estimatedCost, PropertyIds.ActivityEstimatedCost);
				return _estimatedCost;
			}
			set
			{ _estimatedCost = value; }
		}

		/// <summary>
		/// Planned duration in the same long type as ActualDuration and ScheduledDuration.
		/// </summary>
		private TrimProperty<long> _estimatedDuration;
		/// <summary>
		/// Estimated time for the activity
		/// </summary>
		[ApiMember(Name = "ActivityEstimatedDuration", IsRequired = false, DataType = "integer")]
		[DataMember(Name="ActivityEstimatedDuration")]
		public TrimProperty<long> EstimatedDuration
		{
			get
			{
				_estimatedDuration = this.setPropertyValue(_estimatedDuration, PropertyIds.ActivityEstimatedDuration);
				return _estimatedDuration;
			}
			set
			{ _estimatedDuration = value; }
		}

		/// <summary>
		/// Read-only flag in the metadata; ParentActivityId on child activities points back to an
		/// activity for which this is true.
		/// </summary>
		private TrimProperty<bool> _hasSubActivities;
		/// <summary>
		/// Indicates whether this activity refers to a template that has child activities
		/// </summary>
		[ApiMember(Name = "ActivityHasSubActivities", IsRequired = false, DataType = "boolean", Verb = "GET")]
		[DataMember(Name="ActivityHasSubActivities")]
		public TrimProperty<bool> HasSubActivities
		{
			get
			{
				_hasSubActivities = this.setPropertyValue(_hasSubActivities, PropertyIds.ActivityHasSubActivities);
				return _hasSubActivities;
			}
			set
			{ _hasSubActivities = value; }
		}

		/// <summary>
		/// Completion flag documented for GET only; the state changes come from the action members,
		/// not from writing this flag.
		/// </summary>
		private TrimProperty<bool> _isComplete;
		/// <summary>
		/// Returns TRUE if this activity has been completed
		/// </summary>
		[ApiMember(Name = "ActivityIsComplete", IsRequired = false, DataType = "boolean", Verb = "GET")]
		[DataMember(Name="ActivityIsComplete")]
		public TrimProperty<bool> IsComplete
		{
			get
			{
				_isComplete = this.setPropertyValue(_isComplete, PropertyIds.ActivityIsComplete);
				return _isComplete;
			}
			set
			{ _isComplete = value; }
		}

		/// <summary>
		/// Paired with IsStartActivity below; both describe where this activity sits in its
		/// workflow.
		/// </summary>
		private TrimProperty<bool> _isLastActivity;
		/// <summary>
		/// Returns TRUE if this activity is the last in a workflow process
		/// </summary>
		[ApiMember(Name = "ActivityIsLastActivity", IsRequired = false, DataType = "boolean", Verb = "GET")]
		[DataMember(Name="ActivityIsLastActivity")]
		public TrimProperty<bool> IsLastActivity
		{
			get
			{
				_isLastActivity = this.setPropertyValue(_isLastActivity, PropertyIds.ActivityIsLastActivity);
				return _isLastActivity;
			}
			set
			{ _isLastActivity = value; }
		}

		/// <summary>
		/// Per its summary this is true only for an activity that is both overdue and incomplete,
		/// so a completed activity never reports overdue.
		/// </summary>
		private TrimProperty<bool> _isOverdue;
		/// <summary>
		/// Returns TRUE if this activity is overdue and incomplete
		/// </summary>
		[ApiMember(Name = "ActivityIsOverdue", IsRequired = false, DataType = "boolean", Verb = "GET")]
		[DataMember(Name="ActivityIsOverdue")]
		public TrimProperty<bool> IsOverdue
		{
			get
			{
				_isOverdue = this.setPropertyValue(_isOverdue, PropertyIds.ActivityIsOverdue);
				return _isOverdue;
			}
			set
			{ _isOverdue = value; }
		}

		/// <summary>
		/// Readiness flag; ChildStartConditions holds the conditions it relates to.
		/// </summary>
		private TrimProperty<bool> _isReadyToStart;
		/// <summary>
		/// Returns TRUE if this activity is ready to start
		/// </summary>
		[ApiMember(Name = "ActivityIsReadyToStart", IsRequired = false, DataType = "boolean", Verb = "GET")]
		[DataMember(Name="ActivityIsReadyToStart")]
		public TrimProperty<bool> IsReadyToStart
		{
			get
			{
				_isReadyToStart = this.setPropertyValue(_isReadyToStart, PropertyIds.ActivityIsReadyToStart);
				return _isReadyToStart;
			}
			set
			{ _isReadyToStart = value; }
		}

		/// <summary>
		/// True for the first activity of a process; the mirror of IsLastActivity.
		/// </summary>
		private TrimProperty<bool> _isStartActivity;
		/// <summary>
		/// Returns TRUE if this activity is the first in a process
		/// </summary>
		[ApiMember(Name = "ActivityIsStartActivity", IsRequired = false, DataType = "boolean", Verb = "GET")]
		[DataMember(Name="ActivityIsStartActivity")]
		public TrimProperty<bool> IsStartActivity
		{
			get
			{
				_isStartActivity = this.setPropertyValue(_isStartActivity, PropertyIds.ActivityIsStartActivity);
				return _isStartActivity;
			}
			set
			{ _isStartActivity = value; }
		}

		/// <summary>
		/// The only data member whose ApiMember metadata sets IsRequired to true, so API docs show
		/// the activity name as mandatory.
		/// </summary>
		private TrimStringProperty _name;
		/// <summary>
		/// Name of the Activity
		/// </summary>
		[ApiMember(Name = "ActivityName", IsRequired = true, DataType = "string")]
		[DataMember(Name="ActivityName")]
		public TrimStringProperty Name
		{
			get
			{
				_name = this.setPropertyValue(_name, PropertyIds.ActivityName);
				return _name;
			}
			set
			{ _name = value; }
		}

		/// <summary>
		/// Diagram display string; OutlineRect below has the same summary and a separate
		/// PropertyIds key.
		/// </summary>
		private TrimStringProperty _normalRect;
		/// <summary>
		/// Display coordinates for node in diagram
		/// </summary>
		[ApiMember(Name = "ActivityNormalRect", IsRequired = false, DataType = "string")]
		[DataMember(Name="ActivityNormalRect")]
		public TrimStringProperty NormalRect
		{
			get
			{
				_normalRect = this.setPropertyValue(_normalRect, PropertyIds.ActivityNormalRect);
				return _normalRect;
			}
			set
			{ _normalRect = value; }
		}

		/// <summary>
		/// Unlike every other data property, this is an auto-property with no backing field and no
		/// setPropertyValue call, so a read returns exactly what was set or deserialized, or null
		/// if the body omitted it. The allowable values come from the NotesUpdateType enum.
		/// </summary>
		[ApiMember(Name = "NotesUpdateType", IsRequired = false, DataType = "string")]
		[DataMember(Name="NotesUpdateType")]
		[ApiAllowableValues("NotesUpdateType", typeof (NotesUpdateType))]
		public TrimProperty<NotesUpdateType> NotesUpdateType {get; set;}

		/// <summary>
		/// Notes text; NotesUpdateType above is the companion member that selects how the text is
		/// applied.
		/// </summary>
		private TrimStringProperty _notes;
		/// <summary>
		/// Comments that will be associated with this object
		/// </summary>
		[ApiMember(Name = "ActivityNotes", IsRequired = false, DataType = "string")]
		[DataMember(Name="ActivityNotes")]
		public TrimStringProperty Notes
		{
			get
			{
				// Goes through setPropertyValue like the other getters, while NotesUpdateType does
				// not.
				_notes = this.setPropertyValue(_notes, PropertyIds.ActivityNotes);
				return _notes;
			}
			set
			{ _notes = value; }
		}

		/// <summary>
		/// The assignee that RelinquishActivity's description says the activity returns to.
		/// </summary>
		private LocationRef _originalAssignee;
		/// <summary>
		/// Where a task has been assigned, reassigned or escalated, the original assignee of the task
		/// </summary>
		[ApiMember(Name = "ActivityOriginalAssignee", IsRequired = false, DataType = "object", Verb = "GET")]
		[DataMember(Name="ActivityOriginalAssignee")]
		public LocationRef OriginalAssignee
		{
			get
			{
				_originalAssignee = this.setPropertyValue(_originalAssignee, PropertyIds.ActivityOriginalAssignee);
				return _originalAssignee;
			}
			set
			{ _originalAssignee = value; }
		}

		/// <summary>
		/// Second diagram coordinate string, kept separate from NormalRect.
		/// </summary>
		private TrimStringProperty _outlineRect;
		/// <summary>
		/// Display coordinates for node in diagram
		/// </summary>
		[ApiMember(Name = "ActivityOutlineRect", IsRequired = false, DataType = "string")]
		[DataMember(Name="ActivityOutlineRect")]
		public TrimStringProperty OutlineRect
		{
			get
			{
				_outlineRect = this.setPropertyValue(_outlineRect, PropertyIds.ActivityOutlineRect);
				return _outlineRect;
			}
			set
			{ _outlineRect = value; }
		}

		/// <summary>
		/// Int interval between overdue reminders; only relevant while EmailOverdue is on.
		/// </summary>
		private TrimProperty<int> _overdueReminderInterval;
		/// <summary>
		/// Time interval between overdue reminders when overdue status mail enabled
		/// </summary>
		[ApiMember(Name = "ActivityOverdueReminderInterval", IsRequired = false, DataType = "integer")]
		[DataMember(Name="ActivityOverdueReminderInterval")]
		public TrimProperty<int> OverdueReminderInterval
		{
			get
			{
				_overdueReminderInterval = this.setPropertyValue(_overdueReminderInterval, PropertyIds.ActivityOverdueReminderInterval);
				return _overdueReminderInterval;
			}
			set
			{ _overdueReminderInterval = value; }
		}

		/// <summary>
		/// Int id of the parent activity, read-only in the metadata; related to HasSubActivities on
		/// that parent.
		/// </summary>
		private TrimProperty<int> _parentActivityId;
		/// <summary>
		/// Where this activity is derived from a template that has child activities, the id of the activity having those child activities
		/// </summary>
		[ApiMember(Name = "ActivityParentActivityId", IsRequired = false, DataType = "integer", Verb = "GET")]
		[DataMember(Name="ActivityParentActivityId")]
		public TrimProperty<int> ParentActivityId
		{
			get
			{
				_parentActivityId = this.setPropertyValue(_parentActivityId, PropertyIds.ActivityParentActivityId);
				return _parentActivityId;
			}
			set
			{ _parentActivityId = value; }
		}

		/// <summary>
		/// Int estimate documented as integer; the getter and setter apply no bounds of their own.
		/// </summary>
		private TrimProperty<int> _percentComplete;
		/// <summary>
		/// Percentage complete estimation
		/// </summary>
		[ApiMember(Name = "ActivityPercentComplete", IsRequired = false, DataType = "integer")]
		[DataMember(Name="ActivityPercentComplete")]
		public TrimProperty<int> PercentComplete
		{
			get
			{
				_percentComplete = this.setPropertyValue(_percentComplete, PropertyIds.ActivityPercentComplete);
				return _percentComplete;
			}
			set
			{ _percentComplete = value; }
		}

		/// <summary>
		/// Per its summary this is a text summary for SuspendedBy, documented for GET only.
		/// </summary>
		private TrimStringProperty _reasonForSuspension;
		/// <summary>
		/// Summary for SuspendedBy property
		/// </summary>
		[ApiMember(Name = "ActivityReasonForSuspension", IsRequired = false, DataType = "string", Verb = "GET")]
		[DataMember(Name="ActivityReasonForSuspension")]
		public TrimStringProperty ReasonForSuspension
		{
			get
			{
				_reasonForSuspension = this.setPropertyValue(_reasonForSuspension, PropertyIds.ActivityReasonForSuspension);
				return _reasonForSuspension;
			}
			set
			{ _reasonForSuspension = value; }
		}

		/// <summary>
		/// When true, completion goes through authorization; see AuthorizeActivity, RejectActivity
		/// and EmailAuthorizable.
		/// </summary>
		private TrimProperty<bool> _requiresAuthorization;
		/// <summary>
		/// Indicates if an activity must be authorized on completion
		/// </summary>
		[ApiMember(Name = "ActivityRequiresAuthorization", IsRequired = false, DataType = "boolean")]
		[DataMember(Name="ActivityRequiresAuthorization")]
		public TrimProperty<bool> RequiresAuthorization
		{
			get
			{
				_requiresAuthorization = this.setPropertyValue(_requiresAuthorization, PropertyIds.ActivityRequiresAuthorization);
				return _requiresAuthorization;
			}
			set
			{ _requiresAuthorization = value; }
		}

		/// <summary>
		/// Single summary string for the results; the individual choices are in ChildResults.
		/// </summary>
		private TrimStringProperty _result;
		/// <summary>
		/// Summary for Results property
		/// </summary>
		[ApiMember(Name = "ActivityResult", IsRequired = false, DataType = "string", Verb = "GET")]
		[DataMember(Name="ActivityResult")]
		public TrimStringProperty Result
		{
			get
			{
				_result = this.setPropertyValue(_result, PropertyIds.ActivityResult);
				return _result;
			}
			set
			{ _result = value; }
		}

		/// <summary>
		/// Scheduled duration in long, alongside EstimatedDuration and ActualDuration.
		/// </summary>
		private TrimProperty<long> _scheduledDuration;
		/// <summary>
		/// Scheduled time for the activity
		/// </summary>
		[ApiMember(Name = "ActivityScheduledDuration", IsRequired = false, DataType = "integer")]
		[DataMember(Name="ActivityScheduledDuration")]
		public TrimProperty<long> ScheduledDuration
		{
			get
			{
				_scheduledDuration = this.setPropertyValue(_scheduledDuration, PropertyIds.ActivityScheduledDuration);
				return _scheduledDuration;
			}
			set
			{ _scheduledDuration = value; }
		}

		/// <summary>
		/// Limits completion to one chosen result among ChildResults.
		/// </summary>
		private TrimProperty<bool> _singleResultOnly;
		/// <summary>
		/// Indicates that a single result must be chosen when completing the activity
		/// </summary>
		[ApiMember(Name = "ActivitySingleResultOnly", IsRequired = false, DataType = "boolean")]
		[DataMember(Name="ActivitySingleResultOnly")]
		public TrimProperty<bool> SingleResultOnly
		{
			get
			{
				_singleResultOnly = this.setPropertyValue(_singleResultOnly, PropertyIds.ActivitySingleResultOnly);
				return _singleResultOnly;
			}
			set
			{ _singleResultOnly = value; }
		}

		/// <summary>
		/// Enum-typed current state with its allowable values listed from ActivityStates;
		/// documented for GET only, so the action members are the means of changing it.
		/// </summary>
		private TrimProperty<ActivityStates> _state;
		/// <summary>
		/// Current State
		/// </summary>
		[ApiMember(Name = "ActivityState", IsRequired = false, DataType = "string", Verb = "GET")]
		[DataMember(Name="ActivityState")]
		[ApiAllowableValues("ActivityState", typeof (ActivityStates))]
		public TrimProperty<ActivityStates> State
		{
			get
			{
				// Same read pattern: the wrapped state is replaced by whatever setPropertyValue
				// returns for PropertyIds.ActivityState.
				_state = this.setPropertyValue(_state, PropertyIds.ActivityState);
				return _state;
			}
			set
			{ _state = value; }
		}

		/// <summary>
		/// Supervisor reference with no verb restriction in its metadata, unlike most of the other
		/// location references.
		/// </summary>
		private LocationRef _supervisor;
		/// <summary>
		/// Supervisor of this activity
		/// </summary>
		[ApiMember(Name = "ActivitySupervisor", IsRequired = false, DataType = "object")]
		[DataMember(Name="ActivitySupervisor")]
		public LocationRef Supervisor
		{
			get
			{
				_supervisor = this.setPropertyValue(_supervisor, PropertyIds.ActivitySupervisor);
				return _supervisor;
			}
			set
			{ _supervisor = value; }
		}

		/// <summary>
		/// Who suspended the activity; ReasonForSuspension above summarises this value.
		/// </summary>
		private LocationRef _suspendedBy;
		/// <summary>
		/// Who suspended this activity
		/// </summary>
		[ApiMember(Name = "ActivitySuspendedBy", IsRequired = false, DataType = "object", Verb = "GET")]
		[DataMember(Name="ActivitySuspendedBy")]
		public LocationRef SuspendedBy
		{
			get
			{
				_suspendedBy = this.setPropertyValue(_suspendedBy, PropertyIds.ActivitySuspendedBy);
				return _suspendedBy;
			}
			set
			{ _suspendedBy = value; }
		}

		/// <summary>
		/// Template reference with its own PropertyIds key, distinct from DerivedFromTemplate's.
		/// </summary>
		private WorkflowTemplateRef _template;
		/// <summary>
		/// The template this activity is derived from
		/// </summary>
		[ApiMember(Name = "ActivityTemplate", IsRequired = false, DataType = "object", Verb = "GET")]
		[DataMember(Name="ActivityTemplate")]
		public WorkflowTemplateRef Template
		{
			get
			{
				_template = this.setPropertyValue(_template, PropertyIds.ActivityTemplate);
				return _template;
			}
			set
			{ _template = value; }
		}

		/// <summary>
		/// Long duration that, per its summary, covers only the current suspension, not the sum of
		/// past ones.
		/// </summary>
		private TrimProperty<long> _totalSuspensionDuration;
		/// <summary>
		/// The total amount of time that elapsed from the beginning to the end of the current suspension
		/// </summary>
		[ApiMember(Name = "ActivityTotalSuspensionDuration", IsRequired = false, DataType = "integer", Verb = "GET")]
		[DataMember(Name="ActivityTotalSuspensionDuration")]
		public TrimProperty<long> TotalSuspensionDuration
		{
			get
			{
				_totalSuspensionDuration = this.setPropertyValue(_totalSuspensionDuration, PropertyIds.ActivityTotalSuspensionDuration);
				return _totalSuspensionDuration;
			}
			set
			{ _totalSuspensionDuration = value; }
		}

		/// <summary>
		/// When true, its summary says activity-specific properties of owned objects may be updated
		/// at completion.
		/// </summary>
		private TrimProperty<bool> _useAdvancedCompletionWizard;
		/// <summary>
		/// Indicates that activity specific properties of owned objects can be updated when this task is completed
		/// </summary>
		[ApiMember(Name = "ActivityUseAdvancedCompletionWizard", IsRequired = false, DataType = "boolean")]
		[DataMember(Name="ActivityUseAdvancedCompletionWizard")]
		public TrimProperty<bool> UseAdvancedCompletionWizard
		{
			get
			{
				_useAdvancedCompletionWizard = this.setPropertyValue(_useAdvancedCompletionWizard, PropertyIds.ActivityUseAdvancedCompletionWizard);
				return _useAdvancedCompletionWizard;
			}
			set
			{ _useAdvancedCompletionWizard = value; }
		}

		/// <summary>
		/// Skip flag; DateSkipped and EmailSkipped are the related members.
		/// </summary>
		private TrimProperty<bool> _wasSkipped;
		/// <summary>
		/// Returns TRUE if this activity was skipped
		/// </summary>
		[ApiMember(Name = "ActivityWasSkipped", IsRequired = false, DataType = "boolean", Verb = "GET")]
		[DataMember(Name="ActivityWasSkipped")]
		public TrimProperty<bool> WasSkipped
		{
			get
			{
				_wasSkipped = this.setPropertyValue(_wasSkipped, PropertyIds.ActivityWasSkipped);
				return _wasSkipped;
			}
			set
			{ _wasSkipped = value; }
		}

		/// <summary>
		/// True when the activity refers to another template; see Template and HasSubActivities.
		/// </summary>
		private TrimProperty<bool> _withinTemplate;
		/// <summary>
		/// Indicates whether this activity refers to another template
		/// </summary>
		[ApiMember(Name = "ActivityWithinTemplate", IsRequired = false, DataType = "boolean", Verb = "GET")]
		[DataMember(Name="ActivityWithinTemplate")]
		public TrimProperty<bool> WithinTemplate
		{
			get
			{
				_withinTemplate = this.setPropertyValue(_withinTemplate, PropertyIds.ActivityWithinTemplate);
				return _withinTemplate;
			}
			set
			{ _withinTemplate = value; }
		}

		/// <summary>
		/// The last data member: a reference to the workflow that owns this activity, documented
		/// for GET only and read through the same setPropertyValue pattern.
		/// </summary>
		private WorkflowRef _workflow;
		/// <summary>
		/// The workflow that this activity is a part of
		/// </summary>
		[ApiMember(Name = "ActivityWorkflow", IsRequired = false, DataType = "object", Verb = "GET")]
		[DataMember(Name="ActivityWorkflow")]
		public WorkflowRef Workflow
		{
			get
			{
				_workflow = this.setPropertyValue(_workflow, PropertyIds.ActivityWorkflow);
				return _workflow;
			}
			set
			{ _workflow = value; }
		}

	} 
} 
