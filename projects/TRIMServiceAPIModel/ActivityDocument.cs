/*
 * Request and data contract for updating a document attached to an activity, bound to POST
 * /ActivityDocument. Twelve private fields back twelve properties, and every getter follows one
 * pattern: it hands its field and a PropertyIds key to the inherited setPropertyValue, stores the
 * result back into the field and returns it. A read can therefore replace whatever was set or
 * deserialized before it. Setters write the field directly and call nothing else.
 */
using System.Runtime.Serialization;
using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
	[Route("/ActivityDocument", Verbs = "POST")]
	[Api(Description = "Update a ActivityDocument object.", BodyParameter = 0)]

	[DataContract]
	public class ActivityDocument
		: TrimChildObject
	{
		/// <summary>
		/// Enum-valued members are wrapped in TrimProperty&lt;T&gt; rather than stored as bare
		/// enums; the metadata describes them as strings and lists the enum names as allowed
		/// values.
		/// </summary>
		private TrimProperty<ActivityDocumentAction> _action;
		private RecordRef _defaultContainer;
		private TrimStringProperty _documentId;
		private TrimProperty<bool> _mandatory;
		private TrimProperty<ActivityDocumentOrigin> _origin;
		private TrimProperty<int> _originatingActivityId;
		private RecordRef _record;
		private RecordTypeRef _recordType;
		private TrimProperty<ActivityDocumentStatus> _status;
		private RecordRef _supercopy;
		private TrimStringProperty _title;
		private TrimProperty<ActivityDocumentUsage> _usage;

		/// <summary>
		/// Reports BaseObjectTypes.ActivityDocument as this object's type through the base class
		/// hook.
		/// </summary>
		protected override BaseObjectTypes getTrimType() 
		{
            return BaseObjectTypes.ActivityDocument;
		}


		/// <summary>
		/// ApiAllowableValues publishes the ActivityDocumentAction enum names in the API metadata,
		/// and Verb="GET" ties this ApiMember description to the GET verb.
		/// </summary>
		[DataMember(Name = "ActivityDocumentAction")]
		[ApiMember(Name="ActivityDocumentAction", DataType="string", IsRequired=false, Verb="GET")]
		[ApiAllowableValuesAttribute("ActivityDocumentAction", typeof(ActivityDocumentAction))]
		public TrimProperty<ActivityDocumentAction> Action
		{
			get 
			{
				// Writing the returned value back into _action means later reads start from what
				// setPropertyValue produced, not from the value first assigned.
				_action = setPropertyValue<TrimProperty<ActivityDocumentAction>>(_action, PropertyIds.ActivityDocumentAction);
				return _action;
			}
			set { _action = value; }
		}
		

		/// <summary>
		/// Unlike Action, this ApiMember names no verb, so its description is not limited to GET.
		/// </summary>
		[DataMember(Name = "ActivityDocumentDefaultContainer")]
		[ApiMember(Name="ActivityDocumentDefaultContainer", DataType="object", IsRequired=false)]
		public RecordRef DefaultContainer
		{
			get 
			{
				_defaultContainer = setPropertyValue<RecordRef>(_defaultContainer, PropertyIds.ActivityDocumentDefaultContainer);
				return _defaultContainer;
			}
			set { _defaultContainer = value; }
		}
		

		[DataMember(Name = "ActivityDocumentDocumentId")]
		[ApiMember(Name="ActivityDocumentDocumentId", DataType="string", IsRequired=false, Verb="GET")]
		public TrimStringProperty DocumentId
		{
			get 
			{
				_documentId = setPropertyValue<TrimStringProperty>(_documentId, PropertyIds.ActivityDocumentDocumentId);
				return _documentId;
			}
			set { _documentId = value; }
		}
		

		/// <summary>
		/// Documented as a boolean but carried as TrimProperty&lt;bool&gt;, so it goes through the
		/// same setPropertyValue path as the other members.
		/// </summary>
		[DataMember(Name = "ActivityDocumentMandatory")]
		[ApiMember(Name="ActivityDocumentMandatory", DataType="boolean", IsRequired=false)]
		public TrimProperty<bool> Mandatory
		{
			get 
			{
				_mandatory = setPropertyValue<TrimProperty<bool>>(_mandatory, PropertyIds.ActivityDocumentMandatory);
				return _mandatory;
			}
			set { _mandatory = value; }
		}
		

		[DataMember(Name = "ActivityDocumentOrigin")]
		[ApiMember(Name="ActivityDocumentOrigin", DataType="string", IsRequired=false, Verb="GET")]
		[ApiAllowableValuesAttribute("ActivityDocumentOrigin", typeof(ActivityDocumentOrigin))]
		public TrimProperty<ActivityDocumentOrigin> Origin
		{
			get 
			{
				_origin = setPropertyValue<TrimProperty<ActivityDocumentOrigin>>(_origin, PropertyIds.ActivityDocumentOrigin);
				return _origin;
			}
			set { _origin = value; }
		}
		

		/// <summary>
		/// Documented with DataType integer and carried as TrimProperty&lt;int&gt;.
		/// </summary>
		[DataMember(Name = "ActivityDocumentOriginatingActivityId")]
		[ApiMember(Name="ActivityDocumentOriginatingActivityId", DataType="integer", IsRequired=false, Verb="GET")]
		public TrimProperty<int> OriginatingActivityId
		{
			get 
			{
				_originatingActivityId = setPropertyValue<TrimProperty<int>>(_originatingActivityId, PropertyIds.ActivityDocumentOriginatingActivityId);
				return _originatingActivityId;
			}
			set { _originatingActivityId = value; }
		}
		

		/// <summary>
		/// Record, DefaultContainer and Supercopy are all RecordRef values, but each is read
		/// through its own PropertyIds key, so the three are looked up independently.
		/// </summary>
		[DataMember(Name = "ActivityDocumentRecord")]
		[ApiMember(Name="ActivityDocumentRecord", DataType="object", IsRequired=false)]
		public RecordRef Record
		{
			get 
			{
				_record = setPropertyValue<RecordRef>(_record, PropertyIds.ActivityDocumentRecord);
				return _record;
			}
			set { _record = value; }
		}
		

		[DataMember(Name = "ActivityDocumentRecordType")]
		[ApiMember(Name="ActivityDocumentRecordType", DataType="object", IsRequired=false)]
		public RecordTypeRef RecordType
		{
			get 
			{
				_recordType = setPropertyValue<RecordTypeRef>(_recordType, PropertyIds.ActivityDocumentRecordType);
				return _recordType;
			}
			set { _recordType = value; }
		}
		

		/// <summary>
		/// Status, Origin and Usage each use their own enum type for allowed values; they are not
		/// interchangeable even though all serialize as strings.
		/// </summary>
		[DataMember(Name = "ActivityDocumentStatus")]
		[ApiMember(Name="ActivityDocumentStatus", DataType="string", IsRequired=false, Verb="GET")]
		[ApiAllowableValuesAttribute("ActivityDocumentStatus", typeof(ActivityDocumentStatus))]
		public TrimProperty<ActivityDocumentStatus> Status
		{
			get 
			{
				_status = setPropertyValue<TrimProperty<ActivityDocumentStatus>>(_status, PropertyIds.ActivityDocumentStatus);
				return _status;
			}
			set { _status = value; }
		}
		

		[DataMember(Name = "ActivityDocumentSupercopy")]
		[ApiMember(Name="ActivityDocumentSupercopy", DataType="object", IsRequired=false)]
		public RecordRef Supercopy
		{
			get 
			{
				_supercopy = setPropertyValue<RecordRef>(_supercopy, PropertyIds.ActivityDocumentSupercopy);
				return _supercopy;
			}
			set { _supercopy = value; }
		}
		

		/// <summary>
		/// Title is the only member of this class whose ApiMember sets IsRequired=true, so the
		/// metadata marks it alone as required.
		/// </summary>
		[DataMember(Name = "ActivityDocumentTitle")]
		[ApiMember(Name="ActivityDocumentTitle", DataType="string", IsRequired=true)]
		public TrimStringProperty Title
		{
			get 
			{
				_title = setPropertyValue<TrimStringProperty>(_title, PropertyIds.ActivityDocumentTitle);
				return _title;
			}
			set { _title = value; }
		}
		

		/// <summary>
		/// Usage follows the same cache-on-read pattern as the other members; assigning it does not
		/// call setPropertyValue.
		/// </summary>
		[DataMember(Name = "ActivityDocumentUsage")]
		[ApiMember(Name="ActivityDocumentUsage", DataType="string", IsRequired=false, Verb="GET")]
		[ApiAllowableValuesAttribute("ActivityDocumentUsage", typeof(ActivityDocumentUsage))]
		public TrimProperty<ActivityDocumentUsage> Usage
		{
			get 
			{
				_usage = setPropertyValue<TrimProperty<ActivityDocumentUsage>>(_usage, PropertyIds.ActivityDocumentUsage);
				return _usage;
			}
			set { _usage = value; }
		}
	}
}
