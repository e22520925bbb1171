using System.Runtime.Serialization;
using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
	[Route("/TodoItem", Verbs = "POST")]
	[Api(Description = "Update a TodoItem object.", BodyParameter = 0)]

	[DataContract]
	public class TodoItem
		: TrimMainObject, IReturn<TodoItemsResponse>, ITrimNotes, ITrimAccessControl
	{
		/// <summary>
		/// The first four fields back members that carry DataMember but no ApiMember, so they
		/// serialize without an ApiMember description in the metadata.
		/// </summary>
		private System.Collections.Generic.List<TodoItemItemReference> _childItemReferences;
		private TrimAccessControlList _accessControlList;
		private string[] _allowedAccessControls;
		private TrimStringProperty _accessControl;
		private TrimStringProperty _allReferences;
		private LocationRef _assignee;
		private LocationRef _createdBy;
		private TrimDateTime _dateCreated;
		private TrimDateTime _dateDone;
		private TrimDateTime _dateDue;
		private TrimStringProperty _description;
		private TrimProperty<int> _frequency;
		private TrimProperty<bool> _isComplete;
		private TrimProperty<bool> _isOverdue;
		private TrimProperty<Priority> _itemPriority;
		private TrimStringProperty _notes;
		private TrimProperty<bool> _notifyByEmail;
		private TrimProperty<DateIntervalSing> _period;
		private TrimStringProperty _seriesId;
		private TrimStringProperty _todo;

		protected override BaseObjectTypes getTrimType() 
		{
            return BaseObjectTypes.TodoItem;
		}


		[DataMember(Name = "ChildItemReferences")]
        public System.Collections.Generic.List<TodoItemItemReference> ChildItemReferences
        {
			get 
			{
				_childItemReferences = setPropertyValue<System.Collections.Generic.List<TodoItemItemReference>>(_childItemReferences, "ChildItemReferences");
				return _childItemReferences;
			}
            set { _childItemReferences = value; }
        }
		

		[DataMember(Name = "AccessControlList")]
        public TrimAccessControlList AccessControlList
        {
			get 
			{
				_accessControlList = setPropertyValue<TrimAccessControlList>(_accessControlList, "AccessControlList");
				return _accessControlList;
			}
            set { _accessControlList = value; }
        }
		

		/// <summary>
		/// Plain string array looked up with the key "AllowedAccessControls"; whatever
		/// setPropertyValue returns is stored and returned unchanged.
		/// </summary>
		[DataMember(Name = "AllowedAccessControls")]
        public string[] AllowedAccessControls
        {
			get 
			{
				_allowedAccessControls = setPropertyValue<string[]>(_allowedAccessControls, "AllowedAccessControls");
				return _allowedAccessControls;
			}
            set { _allowedAccessControls = value; }
        }
		

		[DataMember(Name = "TodoItemAccessControl")]
        public TrimStringProperty AccessControl
        {
			get 
			{
				_accessControl = setPropertyValue<TrimStringProperty>(_accessControl, "AccessControl");
				return _accessControl;
			}
            set { _accessControl = value; }
        }
		

		/// <summary>
		/// AllReferences is documented for GET only.
		/// </summary>
		[DataMember(Name = "TodoItemAllReferences")]
		[ApiMember(Name="TodoItemAllReferences", DataType="string", IsRequired=false, Verb="GET")]
		public TrimStringProperty AllReferences
		{
			get 
			{
				_allReferences = setPropertyValue<TrimStringProperty>(_allReferences, PropertyIds.TodoItemAllReferences);
				return _allReferences;
			}
			set { _allReferences = value; }
		}
		

		[DataMember(Name = "TodoItemAssignee")]
		[ApiMember(Name="TodoItemAssignee", DataType="object", IsRequired=true)]
		public LocationRef Assignee
		{
			get 
			{
				_assignee = setPropertyValue<LocationRef>(_assignee, PropertyIds.TodoItemAssignee);
				return _assignee;
			}
			set { _assignee = value; }
		}
		

		/// <summary>
		/// CreatedBy and DateCreated are documented for GET only, like the other members whose
		/// ApiMember sets Verb="GET".
		/// </summary>
		[DataMember(Name = "TodoItemCreatedBy")]
		[ApiMember(Name="TodoItemCreatedBy", DataType="object", IsRequired=false, Verb="GET")]
		public LocationRef CreatedBy
		{
			get 
			{
				_createdBy = setPropertyValue<LocationRef>(_createdBy, PropertyIds.TodoItemCreatedBy);
				return _createdBy;
			}
			set { _createdBy = value; }
		}
		

		[DataMember(Name = "TodoItemDateCreated")]
		[ApiMember(Name="TodoItemDateCreated", DataType="object", IsRequired=false, Verb="GET")]
		public TrimDateTime DateCreated
		{
			get 
			{
				_dateCreated = setPropertyValue<TrimDateTime>(_dateCreated, PropertyIds.TodoItemDateCreated);
				return _dateCreated;
			}
			set { _dateCreated = value; }
		}
		

		/// <summary>
		/// DateDone has no verb restriction in its ApiMember, unlike DateCreated.
		/// </summary>
		[DataMember(Name = "TodoItemDateDone")]
		[ApiMember(Name="TodoItemDateDone", DataType="object", IsRequired=false)]
		public TrimDateTime DateDone
		{
			get 
			{
				_dateDone = setPropertyValue<TrimDateTime>(_dateDone, PropertyIds.TodoItemDateDone);
				return _dateDone;
			}
			set { _dateDone = value; }
		}
		

		[DataMember(Name = "TodoItemDateDue")]
		[ApiMember(Name="TodoItemDateDue", DataType="object", IsRequired=true)]
		public TrimDateTime DateDue
		{
			get 
			{
				_dateDue = setPropertyValue<TrimDateTime>(_dateDue, PropertyIds.TodoItemDateDue);
				return _dateDue;
			}
			set { _dateDue = value; }
		}
		

		[DataMember(Name = "TodoItemDescription")]
		[ApiMember(Name="TodoItemDescription", DataType="string", IsRequired=false, Verb="GET")]
		public TrimStringProperty Description
		{
			get 
			{
				_description = setPropertyValue<TrimStringProperty>(_description, PropertyIds.TodoItemDescription);
				return _description;
			}
			set { _description = value; }
		}
		

		/// <summary>
		/// Frequency is an integer and Period a DateIntervalSing enum value; each is read through
		/// its own PropertyIds key.
		/// </summary>
		[DataMember(Name = "TodoItemFrequency")]
		[ApiMember(Name="TodoItemFrequency", DataType="integer", IsRequired=false, Verb="GET")]
		public TrimProperty<int> Frequency
		{
			get 
			{
				_frequency = setPropertyValue<TrimProperty<int>>(_frequency, PropertyIds.TodoItemFrequency);
				return _frequency;
			}
			set { _frequency = value; }
		}
		

		/// <summary>
		/// IsComplete and IsOverdue are separate boolean members with their own keys; nothing in
		/// this class derives one from the other or from the dates.
		/// </summary>
		[DataMember(Name = "TodoItemIsComplete")]
		[ApiMember(Name="TodoItemIsComplete", DataType="boolean", IsRequired=false, Verb="GET")]
		public TrimProperty<bool> IsComplete
		{
			get 
			{
				_isComplete = setPropertyValue<TrimProperty<bool>>(_isComplete, PropertyIds.TodoItemIsComplete);
				return _isComplete;
			}
			set { _isComplete = value; }
		}
		

		[DataMember(Name = "TodoItemIsOverdue")]
		[ApiMember(Name="TodoItemIsOverdue", DataType="boolean", IsRequired=false, Verb="GET")]
		public TrimProperty<bool> IsOverdue
		{
			get 
			{
				_isOverdue = setPropertyValue<TrimProperty<bool>>(_isOverdue, PropertyIds.TodoItemIsOverdue);
				return _isOverdue;
			}
			set { _isOverdue = value; }
		}
		

		[DataMember(Name = "TodoItemItemPriority")]
		[ApiMember(Name="TodoItemItemPriority", DataType="string", IsRequired=false)]
		[ApiAllowableValuesAttribute("TodoItemItemPriority", typeof(Priority))]
		public TrimProperty<Priority> ItemPriority
		{
			get 
			{
				_itemPriority = setPropertyValue<TrimProperty<Priority>>(_itemPriority, PropertyIds.TodoItemItemPriority);
				return _itemPriority;
			}
			set { _itemPriority = value; }
		}

		/// <summary>
		/// Auto-property with no backing field: setPropertyValue never runs for it, so reading
		/// returns only what was assigned or deserialized.
		/// </summary>
		[DataMember(Name = "NotesUpdateType")]
		[ApiMember(Name="NotesUpdateType", DataType="string", IsRequired=false)]
		[ApiAllowableValuesAttribute("NotesUpdateType", typeof(NotesUpdateType))]
		public TrimProperty<NotesUpdateType> NotesUpdateType { get; set; }

		/// <summary>
		/// Notes is read through setPropertyValue, while NotesUpdateType beside it is a plain
		/// value.
		/// </summary>
		[DataMember(Name = "TodoItemNotes")]
		[ApiMember(Name="TodoItemNotes", DataType="string", IsRequired=false)]
		public TrimStringProperty Notes
		{
			get 
			{
				_notes = setPropertyValue<TrimStringProperty>(_notes, PropertyIds.TodoItemNotes);
				return _notes;
			}
			set { _notes = value; }
		}
		

		/// <summary>
		/// NotifyByEmail has no verb restriction, unlike IsComplete and IsOverdue.
		/// </summary>
		[DataMember(Name = "TodoItemNotifyByEmail")]
		[ApiMember(Name="TodoItemNotifyByEmail", DataType="boolean", IsRequired=false)]
		public TrimProperty<bool> NotifyByEmail
		{
			get 
			{
				_notifyByEmail = setPropertyValue<TrimProperty<bool>>(_notifyByEmail, PropertyIds.TodoItemNotifyByEmail);
				return _notifyByEmail;
			}
			set { _notifyByEmail = value; }
		}
		

		[DataMember(Name = "TodoItemPeriod")]
		[ApiMember(Name="TodoItemPeriod", DataType="string", IsRequired=false, Verb="GET")]
		[ApiAllowableValuesAttribute("TodoItemPeriod", typeof(DateIntervalSing))]
		public TrimProperty<DateIntervalSing> Period
		{
			get 
			{
				_period = setPropertyValue<TrimProperty<DateIntervalSing>>(_period, PropertyIds.TodoItemPeriod);
				return _period;
			}
			set { _period = value; }
		}
		

		[DataMember(Name = "TodoItemSeriesId")]
		[ApiMember(Name="TodoItemSeriesId", DataType="string", IsRequired=false, Verb="GET")]
		public TrimStringProperty SeriesId
		{
			get 
			{
				_seriesId = setPropertyValue<TrimStringProperty>(_seriesId, PropertyIds.TodoItemSeriesId);
				return _seriesId;
			}
			set { _seriesId = value; }
		}
		

		[DataMember(Name = "TodoItemTodo")]
		[ApiMember(Name="TodoItemTodo", DataType="string", IsRequired=true)]
		public TrimStringProperty Todo
		{
			get 
			{
				_todo = setPropertyValue<TrimStringProperty>(_todo, PropertyIds.TodoItemTodo);
				return _todo;
			}
			set { _todo = value; }
		}
	}
}
