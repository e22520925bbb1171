/*
 * Carries a sequence number, a title and references to a record type, a classification and a
 * schedule as a POST body for /RecordTypeAutoSubFolder. Its getters and setters use the same
 * setPropertyValue pattern as the other child objects, and SubRecordType and Title are the two
 * members the API documents as required.
 */
using System.Runtime.Serialization;
using IXVEVO.GARROLOR.ServiceModel.Messages;
using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
    [Route("/RecordTypeAutoSubFolder", Verbs = "POST")]
    [ApiAttribute("Update a RecordTypeAutoSubFolder object.", BodyParameter = 0)]
    [DataContract]
    public class RecordTypeAutoSubFolder : TrimChildObject
    {
        // simple properties
        TrimProperty<int> _sequenceNumber;
        /// <summary>
        /// The three sub-references use distinct Ref types, so the compiler rejects assigning a
        /// schedule reference to the classification slot.
        /// </summary>
        ClassificationRef _subClassification;
        RecordTypeRef _subRecordType;
        ScheduleRef _subSchedule;
        TrimStringProperty _title;

        protected override BaseObjectTypes getTrimType()
        {
            return BaseObjectTypes.RecordTypeAutoSubFolder;
        }

        /// <summary>
        /// SequenceNumber has no Verb, so its documentation is not tied to GET, and it is typed as
        /// integer.
        /// </summary>
        [DataMember(Name = "RecordTypeAutoSubFolderSequenceNumber")]
        [ApiMember(Name = "RecordTypeAutoSubFolderSequenceNumber", DataType = "integer", IsRequired = false)]

            public TrimProperty<int> SequenceNumber 
        { 
            
            get
            {
                _sequenceNumber = setPropertyValue(_sequenceNumber, PropertyIds.RecordTypeAutoSubFolderSequenceNumber);
                return _sequenceNumber;
            }
            set { _sequenceNumber = value; }
 }
        [DataMember(Name = "RecordTypeAutoSubFolderSubClassification")]
        [ApiMember(Name = "RecordTypeAutoSubFolderSubClassification", DataType = "object", IsRequired = false)]

            public ClassificationRef SubClassification 
        { 
            
            get
            {
                _subClassification = setPropertyValue(_subClassification, PropertyIds.RecordTypeAutoSubFolderSubClassification);
                return _subClassification;
            }
            set { _subClassification = value; }
 }
        /// <summary>
        /// IsRequired = true only marks the member as required in the API description. Nothing in
        /// this class checks it, and the setter assigns whatever it is given.
        /// </summary>
        [DataMember(Name = "RecordTypeAutoSubFolderSubRecordType")]
        [ApiMember(Name = "RecordTypeAutoSubFolderSubRecordType", DataType = "object", IsRequired = true)]

            public RecordTypeRef SubRecordType 
        { 
            
            get
            {
                // Overwrites _subRecordType with the setPropertyValue result for
                // RecordTypeAutoSubFolderSubRecordType.
                _subRecordType = setPropertyValue(_subRecordType, PropertyIds.RecordTypeAutoSubFolderSubRecordType);
                return _subRecordType;
            }
            set { _subRecordType = value; }
 }
        [DataMember(Name = "RecordTypeAutoSubFolderSubSchedule")]
        [ApiMember(Name = "RecordTypeAutoSubFolderSubSchedule", DataType = "object", IsRequired = false)]

            public ScheduleRef SubSchedule 
        { 
            
            get
            {
                _subSchedule = setPropertyValue(_subSchedule, PropertyIds.RecordTypeAutoSubFolderSubSchedule);
                return _subSchedule;
            }
            set { _subSchedule = value; }
 }
        /// <summary>
        /// Title is the second member documented as required, with the same lack of enforcement
        /// here as SubRecordType.
        /// </summary>
        [DataMember(Name = "RecordTypeAutoSubFolderTitle")]
        [ApiMember(Name = "RecordTypeAutoSubFolderTitle", DataType = "string", IsRequired = true)]
 

            public TrimStringProperty Title 
        { 
            
            get
            {
                _title = setPropertyValue(_title, PropertyIds.RecordTypeAutoSubFolderTitle);
                return _title;
            }
            // Writes _title directly; the value reaches setPropertyValue on the next read of
            // Title.
            set { _title = value; }
 }

    }
}
