/*
 * Exposes a consignment issue's values as serializable service properties over TrimMainObjectRef.
 * Each getter refreshes its backing field through setPropertyValue with a ConsignmentIssue
 * PropertyIds constant and returns it. Each setter only stores the value. getTrimType supplies
 * BaseObjectTypes.ConsignmentIssue.
 */
using ServiceStack;
using System;
using System.Runtime.Serialization;

namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// Only the DataMember properties are serialized, so every value goes out through a getter and
    /// its setPropertyValue call.
    /// </summary>
    [DataContract]
    public class ConsignmentIssueRef : TrimMainObjectRef
    {
        TrimStringProperty _description;
        TrimProperty<Int32> _issueId;
        TrimProperty<ConsignmentItemIssueType> _issueType;
        TrimProperty<DisposalIssue> _suppressableIssue;

        /// <summary>
        /// Pairs with the ConsignmentIssue-prefixed ids used by all four getters below.
        /// </summary>
        protected override BaseObjectTypes getTrimType()
        {
            return BaseObjectTypes.ConsignmentIssue;
        }

        [DataMember(Name = "ConsignmentIssueDescription")]
        [ApiMember(Name = "ConsignmentIssueDescription", DataType = "string", IsRequired = false, Verb = "GET")]
        public TrimStringProperty Description { get { _description = this.setPropertyValue(_description, PropertyIds.ConsignmentIssueDescription); return _description; } set { _description = value; } }

        [DataMember(Name = "ConsignmentIssueIssueId")]
        [ApiMember(Name = "ConsignmentIssueIssueId", DataType = "integer", IsRequired = false, Verb = "GET")]
        public TrimProperty<Int32> IssueId { get { _issueId = this.setPropertyValue(_issueId, PropertyIds.ConsignmentIssueIssueId); return _issueId; } set { _issueId = value; } }

        /// <summary>
        /// Both enum-typed members are documented as strings, with their allowable values taken
        /// from the enum named in ApiAllowableValues.
        /// </summary>
        [DataMember(Name = "ConsignmentIssueIssueType")]
        [ApiMember(Name = "ConsignmentIssueIssueType", DataType = "string", IsRequired = false, Verb = "GET")]
        [ApiAllowableValues("ConsignmentIssueIssueType", typeof(ConsignmentItemIssueType))]
        public TrimProperty<ConsignmentItemIssueType> IssueType { get { _issueType = this.setPropertyValue(_issueType, PropertyIds.ConsignmentIssueIssueType); return _issueType; } set { _issueType = value; } }

        /// <summary>
        /// Every member here is GET-scoped and none is marked required.
        /// </summary>
        [DataMember(Name = "ConsignmentIssueSuppressableIssue")]
        [ApiMember(Name = "ConsignmentIssueSuppressableIssue", DataType = "string", IsRequired = false, Verb = "GET")]
        [ApiAllowableValues("ConsignmentIssueSuppressableIssue", typeof(DisposalIssue))]
        public TrimProperty<DisposalIssue> SuppressableIssue { get { _suppressableIssue = this.setPropertyValue(_suppressableIssue, PropertyIds.ConsignmentIssueSuppressableIssue); return _suppressableIssue; } set { _suppressableIssue = value; } }

    }
}
