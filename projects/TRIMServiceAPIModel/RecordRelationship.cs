/*
 * Describes a link from one record to a related record as a POST body for /RecordRelationship. It
 * follows the same pattern as RecordLocation: each getter hands its backing field and PropertyIds
 * entry to setPropertyValue and keeps the result in the field, and each setter writes the field
 * directly. Every member's ApiMember carries Verb = GET, and getTrimType reports the
 * RecordRelationship kind to the base class.
 */
using System.Runtime.Serialization;
using IXVEVO.GARROLOR.ServiceModel.Messages;
using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
    [Route("/RecordRelationship", Verbs = "POST")]
    [ApiAttribute("Update a RecordRelationship object.", BodyParameter = 0)]
    [DataContract]
    public class RecordRelationship : TrimChildObject
    {
        // simple properties
        TrimProperty<bool> _canView;
        TrimStringProperty _description;
        TrimProperty<bool> _isReverse;
        /// <summary>
        /// The related record is held as a RecordRef, while RelatedTitle is a separate string field
        /// with its own id, so the two go through separate setPropertyValue calls.
        /// </summary>
        RecordRef _relatedRecord;
        TrimStringProperty _relatedTitle;
        /// <summary>
        /// RelationNumber uses TrimProperty&lt;int&gt; and is documented to the API as integer.
        /// </summary>
        TrimProperty<int> _relationNumber;
        /// <summary>
        /// RelationType and ReverseRelationType use different enums, RecordRelationshipType and
        /// RevRecRelationship, so a value of one cannot be assigned to the other without a cast.
        /// </summary>
        TrimProperty<RecordRelationshipType> _relationType;
        TrimProperty<RevRecRelationship> _reverseRelationType;

        protected override BaseObjectTypes getTrimType()
        {
            // Returns a fixed constant; a copied class that kept this value would report the wrong
            // object kind to the base.
            return BaseObjectTypes.RecordRelationship;
        }

        [DataMember(Name = "RecordRelationshipCanView")]
        [ApiMember(Name = "RecordRelationshipCanView", DataType = "boolean", IsRequired = false, Verb = "GET")]

            public TrimProperty<bool> CanView 
        { 
            
            get
            {
                // Overwrites _canView with what setPropertyValue returns for
                // RecordRelationshipCanView before returning it.
                _canView = setPropertyValue(_canView, PropertyIds.RecordRelationshipCanView);
                return _canView;
            }
            set { _canView = value; }
 }
        [DataMember(Name = "RecordRelationshipDescription")]
        [ApiMember(Name = "RecordRelationshipDescription", DataType = "string", IsRequired = false, Verb = "GET")]

            public TrimStringProperty Description 
        { 
            
            get
            {
                _description = setPropertyValue(_description, PropertyIds.RecordRelationshipDescription);
                return _description;
            }
            set { _description = value; }
 }
        [DataMember(Name = "RecordRelationshipIsReverse")]
        [ApiMember(Name = "RecordRelationshipIsReverse", DataType = "boolean", IsRequired = false, Verb = "GET")]

            public TrimProperty<bool> IsReverse 
        { 
            
            get
            {
                // IsReverse sits in its own field, independent of ReverseRelationType; nothing
                // here keeps the two consistent.
                _isReverse = setPropertyValue(_isReverse, PropertyIds.RecordRelationshipIsReverse);
                return _isReverse;
            }
            set { _isReverse = value; }
 }
        [DataMember(Name = "RecordRelationshipRelatedRecord")]
        [ApiMember(Name = "RecordRelationshipRelatedRecord", DataType = "object", IsRequired = false, Verb = "GET")]

            public RecordRef RelatedRecord 
        { 
            
            get
            {
                // The RecordRef is passed in and replaced by the result, so a reference set by a
                // caller is what setPropertyValue receives.
                _relatedRecord = setPropertyValue(_relatedRecord, PropertyIds.RecordRelationshipRelatedRecord);
                return _relatedRecord;
            }
            set { _relatedRecord = value; }
 }
        [DataMember(Name = "RecordRelationshipRelatedTitle")]
        [ApiMember(Name = "RecordRelationshipRelatedTitle", DataType = "string", IsRequired = false, Verb = "GET")]

            public TrimStringProperty RelatedTitle 
        { 
            
            get
            {
                _relatedTitle = setPropertyValue(_relatedTitle, PropertyIds.RecordRelationshipRelatedTitle);
                return _relatedTitle;
            }
            set { _relatedTitle = value; }
 }
        [DataMember(Name = "RecordRelationshipRelationNumber")]
        [ApiMember(Name = "RecordRelationshipRelationNumber", DataType = "integer", IsRequired = false, Verb = "GET")]

            public TrimProperty<int> RelationNumber 
        { 
            
            get
            {
                _relationNumber = setPropertyValue(_relationNumber, PropertyIds.RecordRelationshipRelationNumber);
                return _relationNumber;
            }
            set { _relationNumber = value; }
 }
        [DataMember(Name = "RecordRelationshipRelationType")]
        [ApiAllowableValues("RecordRelationshipRelationType", typeof(RecordRelationshipType))]
        [ApiMember(Name = "RecordRelationshipRelationType", DataType = "string", IsRequired = false, Verb = "GET")]

            public TrimProperty<RecordRelationshipType> RelationType 
        { 
            
            // The ApiAllowableValues attribute above publishes the RecordRelationshipType members
            // as the accepted strings for this member.
            get
            {
                _relationType = setPropertyValue(_relationType, PropertyIds.RecordRelationshipRelationType);
                return _relationType;
            }
            set { _relationType = value; }
 }
        [DataMember(Name = "RecordRelationshipReverseRelationType")]
        [ApiAllowableValues("RecordRelationshipReverseRelationType", typeof(RevRecRelationship))]
        [ApiMember(Name = "RecordRelationshipReverseRelationType", DataType = "string", IsRequired = false, Verb = "GET")]

            public TrimProperty<RevRecRelationship> ReverseRelationType 
        { 
            
            get
            {
                // Uses RecordRelationshipReverseRelationType as its id; the allowable values come
                // from RevRecRelationship.
                _reverseRelationType = setPropertyValue(_reverseRelationType, PropertyIds.RecordRelationshipReverseRelationType);
                return _reverseRelationType;
            }
            // Stores the value without calling setPropertyValue, like every setter in this class.
            set { _reverseRelationType = value; }
 }

    }
}
