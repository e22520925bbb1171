/*
 * Request DTO for POST /UserOptions/ExternalSharing, answered with UserOptionsResponse. Unlike the
 * other shown option classes, three of its four members are flagged IsRequired = true in the
 * ApiMember metadata: the record type, the maximum security level and the shared-by field;
 * ShareGroup stays optional. Members mix reference objects (RecordTypeRef, FieldDefinitionRef,
 * LocationRef) with a TrimProperty<int>. Each getter still follows the same write-back through
 * setPropertyValue with its own PropertyIds key.
 */
using System.Runtime.Serialization;
using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// Container for ExternalSharing options
    /// </summary>
    [DataContract]
    [Route("/UserOptions/ExternalSharing", "POST")]
    [ApiAttribute("Update ExternalSharing", BodyParameter = 0)]
    public class ExternalSharingUserOptions : IUserOptions, IReturn<UserOptionsResponse>
    {
        /// <summary>
        /// IsRequired on the property below feeds the published API metadata; the setter itself
        /// does not check for null and stores whatever it is given.
        /// </summary>
        RecordTypeRef _documentRecordType;

        [ApiMemberAttribute(Name = "ExternalSharingUserOptionsDocumentRecordType", DataType = "object", IsRequired = true)]
        [DataMemberAttribute(Name = "ExternalSharingUserOptionsDocumentRecordType")]
        public RecordTypeRef DocumentRecordType
        {
            get
            {
                _documentRecordType = this.setPropertyValue(_documentRecordType, PropertyIds.ExternalSharingUserOptionsDocumentRecordType);
                return _documentRecordType;
            }
            set
            {
                _documentRecordType = value;
            }
        }

        /// <summary>
        /// Integer option carried as TrimProperty&lt;int&gt; and documented as DataType "integer";
        /// this class places no range limit on the value.
        /// </summary>
        TrimProperty<int> _maximumSecurityLevel;

        [ApiMemberAttribute(Name = "ExternalSharingUserOptionsMaximumSecurityLevel", DataType = "integer", IsRequired = true)]
        [DataMemberAttribute(Name = "ExternalSharingUserOptionsMaximumSecurityLevel")]
        public TrimProperty<int> MaximumSecurityLevel
        {
            get
            {
                _maximumSecurityLevel = this.setPropertyValue(_maximumSecurityLevel, PropertyIds.ExternalSharingUserOptionsMaximumSecurityLevel);
                return _maximumSecurityLevel;
            }
            set
            {
                _maximumSecurityLevel = value;
            }
        }

        /// <summary>
        /// FieldDefinitionRef object, documented as DataType "object" and marked required like the
        /// two members above it.
        /// </summary>
        FieldDefinitionRef _sharedByField;

        [ApiMemberAttribute(Name = "ExternalSharingUserOptionsSharedByField", DataType = "object", IsRequired = true)]
        [DataMemberAttribute(Name = "ExternalSharingUserOptionsSharedByField")]
        public FieldDefinitionRef SharedByField
        {
            get
            {
                _sharedByField = this.setPropertyValue(_sharedByField, PropertyIds.ExternalSharingUserOptionsSharedByField);
                return _sharedByField;
            }
            set
            {
                _sharedByField = value;
            }
        }

        /// <summary>
        /// ShareGroup is the only optional member in this class and is held as a LocationRef
        /// object.
        /// </summary>
        LocationRef _shareGroup;

        [ApiMemberAttribute(Name = "ExternalSharingUserOptionsShareGroup", DataType = "object", IsRequired = false)]
        [DataMemberAttribute(Name = "ExternalSharingUserOptionsShareGroup")]
        public LocationRef ShareGroup
        {
            get
            {
                _shareGroup = this.setPropertyValue(_shareGroup, PropertyIds.ExternalSharingUserOptionsShareGroup);
                return _shareGroup;
            }
            set
            {
                _shareGroup = value;
            }
        }
      }
}
