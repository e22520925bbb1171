/*
 * Describes a child object whose only data is a record type reference, accepted as a POST body at
 * /ClassificationOnlyRecordType. Its getter passes the stored field and its property id through
 * setPropertyValue and keeps the result, and getTrimType names the object type for the base class.
 */
using System.Runtime.Serialization;
using ServiceStack;
using ServiceStack.DataAnnotations;
using IXVEVO.GARROLOR.ServiceModel;

namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// This type represents a record type for classification purposes.
    /// </summary>
    [Route("/ClassificationOnlyRecordType", "POST")]
    [Api(Description="Update a ClassificationOnlyRecordType object.", BodyParameter=0)]
    [DataContract]
    public class ClassificationOnlyRecordType
        : TrimChildObject 
    {
        RecordTypeRef _recordType;
        /// <summary>
        /// Serialized under the prefixed name ClassificationOnlyRecordTypeRecordType, not
        /// RecordType.
        /// </summary>
        [DataMember(Name = "ClassificationOnlyRecordTypeRecordType")]
        [ApiMember(Name="ClassificationOnlyRecordTypeRecordType", DataType="object", IsRequired=false, Verb="GET")]
        public RecordTypeRef RecordType
        {
            get 
            {
                _recordType = this.setPropertyValue(_recordType, PropertyIds.ClassificationOnlyRecordTypeRecordType);
                return _recordType;
            }
            set { _recordType = value; }
        }
        
        protected override BaseObjectTypes getTrimType()
        {
            return BaseObjectTypes.ClassificationOnlyRecordType;
        }
    }
}
