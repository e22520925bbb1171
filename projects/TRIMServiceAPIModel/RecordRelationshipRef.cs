using System.Runtime.Serialization;
using ServiceStack;
namespace IXVEVO.GARROLOR.ServiceModel
{
	/// <summary>
	/// This client side TRIM object represents the TRIM record relationship entity. 
	/// </summary>
	[ DataContract ]
	public class RecordRelationshipRef : TrimChildObject
	{
		/// <summary>
		/// Gets the TRIM base object type.
		/// </summary>
		/// <returns>TRIM object type(s).</returns>
		protected override BaseObjectTypes getTrimType () 
		{
			// The base class uses this value to tag the object, so it has to match the server's
			// object type for record relationships, or the wrong property set would be looked up.
			return BaseObjectTypes.RecordRelationship;
		}

		/// <summary>
		/// Backing fields start null; each getter passes its field to setPropertyValue, which fills
		/// it from the shared object state on first read.
		/// </summary>
		TrimProperty<bool> _canView;

		/// <summary>
		///		Gets the current permission for the user to see the given related record link.
		/// </summary>
		/// <remarks>The initial default value of this property is false.</remarks>
		[ApiMember ( Name = "RecordRelationshipCanView", Verb = "GET", DataType = "boolean", IsRequired = false ) ]
		[ DataMember ( Name = "RecordRelationshipCanView" ) ]
		public TrimProperty<bool> CanView {
			// The getter writes back into the field, so reading a property can change object
			// state; serializers that read every property will do this for each one.
			get { _canView = setPropertyValue < TrimProperty<bool> > ( _canView, PropertyIds.RecordRelationshipCanView); return _canView; }
			set { _canView = value; }
		}

		TrimStringProperty _description;

		/// <summary>
		///		Gets the description of the related record relationship.
		/// </summary>
		/// <remarks>This property is read-only.</remarks>
		/// <remarks>The initial default value of this property is empty.</remarks>
		[ApiMember ( Name = "RecordRelationshipDescription", Verb = "GET", DataType = "string", IsRequired = false ) ]
		[ DataMember ( Name = "RecordRelationshipDescription" ) ]
		public TrimStringProperty Description {
			// The documentation calls this read-only, yet there is a public setter; the
			// DataContract serializer uses setters like this one when it fills the object from a
			// response.
			get { _description = setPropertyValue < TrimStringProperty > ( _description, PropertyIds.RecordRelationshipDescription); return _description; }
			set { _description = value; }
		}

		TrimProperty<bool> _isReverse;

		/// <summary>
		///		Gets whether the relationship is reversed.
		/// </summary>
		[ApiMember ( Name = "RecordRelationshipIsReverse", Verb = "GET", DataType = "boolean", IsRequired = false ) ]
		[ DataMember ( Name = "RecordRelationshipIsReverse" ) ]
		public TrimProperty<bool> IsReverse {
			get { _isReverse = setPropertyValue < TrimProperty<bool> > ( _isReverse, PropertyIds.RecordRelationshipIsReverse); return _isReverse; }
			set { _isReverse = value; }
		}

		TrimStringProperty _relatedTitle;

		/// <summary>
		///		Gets the containing record of the reverse link if the relationship type is Attached To.
		/// </summary>
		/// <remarks>This property is read-only.</remarks>
		/// <remarks>The initial default value of this property is empty.</remarks>
		[ApiMember ( Name = "RecordRelationshipRelatedTitle", Verb = "GET", DataType = "string", IsRequired = false ) ]
		[ DataMember ( Name = "RecordRelationshipRelatedTitle" ) ]
		public TrimStringProperty RelatedTitle {
			get { _relatedTitle = setPropertyValue < TrimStringProperty > ( _relatedTitle, PropertyIds.RecordRelationshipRelatedTitle); return _relatedTitle; }
			set { _relatedTitle = value; }
		}

		TrimProperty<int> _relationNumber;

		/// <summary>
		///		Gets the related record number.
		/// </summary>
		/// <remarks>This property is read-only.</remarks>
		[ApiMember ( Name = "RecordRelationshipRelationNumber", Verb = "GET", DataType = "integer", IsRequired = false ) ]
		[ DataMember ( Name = "RecordRelationshipRelationNumber" ) ]
		public TrimProperty<int> RelationNumber {
			// This is a plain int property and not an object reference, so it carries the related
			// record number only, without loading that record.
			get { _relationNumber = setPropertyValue < TrimProperty<int> > ( _relationNumber, PropertyIds.RecordRelationshipRelationNumber); return _relationNumber; }
			set { _relationNumber = value; }
		}

		TrimProperty<RecordRelationshipType> _relationType;

		/// <summary>
		///		Gets the type of the related record relationship.
		/// </summary>
		/// <remarks>This property is read-only.</remarks>
		/// <remarks>The initial default value of this property is "Empty (0)".</remarks>
		[ApiMember ( Name = "RecordRelationshipRelationType", Verb = "GET", DataType = "string", IsRequired = false ) ]
		[ DataMember ( Name = "RecordRelationshipRelationType" ) ]
		[ApiAllowableValues ( "RecordRelationshipRelationType", typeof(RecordRelationshipType))]
		public TrimProperty<RecordRelationshipType> RelationType {
			// ApiAllowableValues publishes the enum's names, which is why DataType is "string"
			// even though the value is an enum.
			get { _relationType = setPropertyValue < TrimProperty<RecordRelationshipType> > ( _relationType, PropertyIds.RecordRelationshipRelationType); return _relationType; }
			set { _relationType = value; }
		}

		TrimProperty<RevRecRelationship> _reverseRelationType;

		/// <summary>
		///		Gets the reverse relationship value when asked for by lid list.
		/// </summary>
		[ApiMember ( Name = "RecordRelationshipReverseRelationType", Verb = "GET", DataType = "string", IsRequired = false ) ]
		[ DataMember ( Name = "RecordRelationshipReverseRelationType" ) ]
		[ApiAllowableValues ( "RecordRelationshipReverseRelationType", typeof(RevRecRelationship))]
		public TrimProperty<RevRecRelationship> ReverseRelationType {
			// The reverse relationship uses its own enum, RevRecRelationship, so its allowable
			// values may differ from RelationType's.
			get { _reverseRelationType = setPropertyValue < TrimProperty<RevRecRelationship> > ( _reverseRelationType, PropertyIds.RecordRelationshipReverseRelationType); return _reverseRelationType; }
			set { _reverseRelationType = value; }
		}
	}
}
