using System.Runtime.Serialization;
using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
	[Route("/TodoItemItemReference", Verbs = "POST")]
	[Api(Description = "Update a TodoItemItemReference object.", BodyParameter = 0)]

	[DataContract]
	public class TodoItemItemReference
		: TrimChildObject
	{
		private TrimStringProperty _details;
		/// <summary>
		/// Record is an optional RecordRef, separate from the type and Uri pair below.
		/// </summary>
		private RecordRef _record;
		/// <summary>
		/// The referenced object is named by a BaseObjectTypes value plus a 64-bit Uri; both are
		/// marked required in the API metadata, so a reference needs the pair.
		/// </summary>
		private TrimProperty<BaseObjectTypes> _referencedObjectType;
		private TrimProperty<long> _referencedObjectUri;
		private TrimProperty<TodoReferenceType> _referenceType;
		private TrimProperty<int> _sequenceNbr;

		protected override BaseObjectTypes getTrimType() 
		{
            return BaseObjectTypes.TodoItemItemReference;
		}


		[DataMember(Name = "TodoItemItemReferenceDetails")]
		[ApiMember(Name="TodoItemItemReferenceDetails", DataType="string", IsRequired=false, Verb="GET")]
		public TrimStringProperty Details
		{
			get 
			{
				_details = setPropertyValue<TrimStringProperty>(_details, PropertyIds.TodoItemItemReferenceDetails);
				return _details;
			}
			set { _details = value; }
		}
		

		[DataMember(Name = "TodoItemItemReferenceRecord")]
		[ApiMember(Name="TodoItemItemReferenceRecord", DataType="object", IsRequired=false)]
		public RecordRef Record
		{
			get 
			{
				_record = setPropertyValue<RecordRef>(_record, PropertyIds.TodoItemItemReferenceRecord);
				return _record;
			}
			set { _record = value; }
		}
		

		/// <summary>
		/// Its allowed values in the metadata are the BaseObjectTypes enum names, the same enum
		/// that getTrimType uses to report this class's own type.
		/// </summary>
		[DataMember(Name = "TodoItemItemReferenceReferencedObjectType")]
		[ApiMember(Name="TodoItemItemReferenceReferencedObjectType", DataType="string", IsRequired=true)]
		[ApiAllowableValuesAttribute("TodoItemItemReferenceReferencedObjectType", typeof(BaseObjectTypes))]
		public TrimProperty<BaseObjectTypes> ReferencedObjectType
		{
			get 
			{
				_referencedObjectType = setPropertyValue<TrimProperty<BaseObjectTypes>>(_referencedObjectType, PropertyIds.TodoItemItemReferenceReferencedObjectType);
				return _referencedObjectType;
			}
			set { _referencedObjectType = value; }
		}
		

		/// <summary>
		/// Carried as TrimProperty&lt;long&gt; and documented as an integer.
		/// </summary>
		[DataMember(Name = "TodoItemItemReferenceReferencedObjectUri")]
		[ApiMember(Name="TodoItemItemReferenceReferencedObjectUri", DataType="integer", IsRequired=true)]
		public TrimProperty<long> ReferencedObjectUri
		{
			get 
			{
				_referencedObjectUri = setPropertyValue<TrimProperty<long>>(_referencedObjectUri, PropertyIds.TodoItemItemReferenceReferencedObjectUri);
				return _referencedObjectUri;
			}
			set { _referencedObjectUri = value; }
		}
		

		[DataMember(Name = "TodoItemItemReferenceReferenceType")]
		[ApiMember(Name="TodoItemItemReferenceReferenceType", DataType="string", IsRequired=false)]
		[ApiAllowableValuesAttribute("TodoItemItemReferenceReferenceType", typeof(TodoReferenceType))]
		public TrimProperty<TodoReferenceType> ReferenceType
		{
			get 
			{
				_referenceType = setPropertyValue<TrimProperty<TodoReferenceType>>(_referenceType, PropertyIds.TodoItemItemReferenceReferenceType);
				return _referenceType;
			}
			set { _referenceType = value; }
		}
		

		/// <summary>
		/// Optional integer; nothing in this class orders entries by it.
		/// </summary>
		[DataMember(Name = "TodoItemItemReferenceSequenceNbr")]
		[ApiMember(Name="TodoItemItemReferenceSequenceNbr", DataType="integer", IsRequired=false)]
		public TrimProperty<int> SequenceNbr
		{
			get 
			{
				_sequenceNbr = setPropertyValue<TrimProperty<int>>(_sequenceNbr, PropertyIds.TodoItemItemReferenceSequenceNbr);
				return _sequenceNbr;
			}
			set { _sequenceNbr = value; }
		}
	}
}
