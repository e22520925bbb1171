/*
 * Exposes a consignment approver's values as serializable, documented service properties on top of
 * TrimMainObjectRef. Each public property pairs a private backing field with a PropertyIds
 * constant. Its getter passes the current field and that id to setPropertyValue, stores the result
 * back in the field and returns it. Its setter stores the given value without calling
 * setPropertyValue. getTrimType supplies BaseObjectTypes.ConsignmentApprover, which matches the
 * ConsignmentApprover-prefixed ids that every getter uses.
 */
using ServiceStack;
using System;
using System.Runtime.Serialization;

namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// With DataContract only members marked DataMember are serialized, so the private fields never
    /// appear on the wire. Serializing therefore reads every value through a property getter, and
    /// each of those getters calls setPropertyValue.
    /// </summary>
    [DataContract]
    public class ConsignmentApproverRef : TrimMainObjectRef
    {
        /// <summary>
        /// One backing field per public property. A getter overwrites its field with
        /// setPropertyValue's result on every read, so after a read the field holds what that call
        /// returned rather than only what a setter last stored.
        /// </summary>
        TrimStringProperty _approvalDocumentDetails;
        TrimDateTime _approvedOn;
        TrimDateTime _dateModified;
        TrimStringProperty _description;
        TrimProperty<Int64> _documentSize;
        TrimStringProperty _extension;
        TrimProperty<Boolean> _isOwner;
        TrimDateTime _lastNotification;
        TrimStringProperty _reasonAllRejected;
        TrimProperty<ConsignmentItemApprovalStatus> _status;
        TrimStringProperty _storeID;

        /// <summary>
        /// Keep this return value and the PropertyIds used below in the same ConsignmentApprover
        /// family; the getters and this override describe the same object type.
        /// </summary>
        protected override BaseObjectTypes getTrimType()
        {
            return BaseObjectTypes.ConsignmentApprover;
        }

        /// <summary>
        /// DataMember and ApiMember carry the same prefixed name, so the serialized key and the
        /// documented field agree. Renaming one without the other splits them apart.
        /// </summary>
        [DataMember(Name = "ConsignmentApproverApprovalDocumentDetails")]
        [ApiMember(Name = "ConsignmentApproverApprovalDocumentDetails", DataType = "string", IsRequired = false, Verb = "GET")]
        public TrimStringProperty ApprovalDocumentDetails { get { _approvalDocumentDetails = this.setPropertyValue(_approvalDocumentDetails, PropertyIds.ConsignmentApproverApprovalDocumentDetails); return _approvalDocumentDetails; } set { _approvalDocumentDetails = value; } }

        /// <summary>
        /// TrimDateTime members are documented with DataType object, because the property type is a
        /// wrapper rather than a primitive date.
        /// </summary>
        [DataMember(Name = "ConsignmentApproverApprovedOn")]
        [ApiMember(Name = "ConsignmentApproverApprovedOn", DataType = "object", IsRequired = false, Verb = "GET")]
        public TrimDateTime ApprovedOn { get { _approvedOn = this.setPropertyValue(_approvedOn, PropertyIds.ConsignmentApproverApprovedOn); return _approvedOn; } set { _approvedOn = value; } }

        [DataMember(Name = "ConsignmentApproverDateModified")]
        [ApiMember(Name = "ConsignmentApproverDateModified", DataType = "object", IsRequired = false, Verb = "GET")]
        public TrimDateTime DateModified { get { _dateModified = this.setPropertyValue(_dateModified, PropertyIds.ConsignmentApproverDateModified); return _dateModified; } set { _dateModified = value; } }

        [DataMember(Name = "ConsignmentApproverDescription")]
        [ApiMember(Name = "ConsignmentApproverDescription", DataType = "string", IsRequired = false, Verb = "GET")]
        public TrimStringProperty Description { get { _description = this.setPropertyValue(_description, PropertyIds.ConsignmentApproverDescription); return _description; } set { _description = value; } }

        /// <summary>
        /// An Int64 wrapped in TrimProperty is documented as integer; the wrapper itself is what
        /// gets serialized.
        /// </summary>
        [DataMember(Name = "ConsignmentApproverDocumentSize")]
        [ApiMember(Name = "ConsignmentApproverDocumentSize", DataType = "integer", IsRequired = false, Verb = "GET")]
        public TrimProperty<Int64> DocumentSize { get { _documentSize = this.setPropertyValue(_documentSize, PropertyIds.ConsignmentApproverDocumentSize); return _documentSize; } set { _documentSize = value; } }

        [DataMember(Name = "ConsignmentApproverExtension")]
        [ApiMember(Name = "ConsignmentApproverExtension", DataType = "string", IsRequired = false, Verb = "GET")]
        public TrimStringProperty Extension { get { _extension = this.setPropertyValue(_extension, PropertyIds.ConsignmentApproverExtension); return _extension; } set { _extension = value; } }

        [DataMember(Name = "ConsignmentApproverIsOwner")]
        [ApiMember(Name = "ConsignmentApproverIsOwner", DataType = "boolean", IsRequired = false, Verb = "GET")]
        public TrimProperty<Boolean> IsOwner { get { _isOwner = this.setPropertyValue(_isOwner, PropertyIds.ConsignmentApproverIsOwner); return _isOwner; } set { _isOwner = value; } }

        [DataMember(Name = "ConsignmentApproverLastNotification")]
        [ApiMember(Name = "ConsignmentApproverLastNotification", DataType = "object", IsRequired = false, Verb = "GET")]
        public TrimDateTime LastNotification { get { _lastNotification = this.setPropertyValue(_lastNotification, PropertyIds.ConsignmentApproverLastNotification); return _lastNotification; } set { _lastNotification = value; } }

        /// <summary>
        /// Of all the members in this class, only this ApiMember has no Verb, so its documentation
        /// is not limited to GET.
        /// </summary>
        [DataMember(Name = "ConsignmentApproverReasonAllRejected")]
        [ApiMember(Name = "ConsignmentApproverReasonAllRejected", DataType = "string", IsRequired = false)]
        public TrimStringProperty ReasonAllRejected { get { _reasonAllRejected = this.setPropertyValue(_reasonAllRejected, PropertyIds.ConsignmentApproverReasonAllRejected); return _reasonAllRejected; } set { _reasonAllRejected = value; } }

        /// <summary>
        /// Documented as a string, with ApiAllowableValues taking the permitted values from the
        /// ConsignmentItemApprovalStatus enum's names.
        /// </summary>
        [DataMember(Name = "ConsignmentApproverStatus")]
        [ApiMember(Name = "ConsignmentApproverStatus", DataType = "string", IsRequired = false, Verb = "GET")]
        [ApiAllowableValues("ConsignmentApproverStatus", typeof(ConsignmentItemApprovalStatus))]
        public TrimProperty<ConsignmentItemApprovalStatus> Status { get { _status = this.setPropertyValue(_status, PropertyIds.ConsignmentApproverStatus); return _status; } set { _status = value; } }

        /// <summary>
        /// Same pattern as the other properties: every read refreshes _storeID through
        /// setPropertyValue before returning it.
        /// </summary>
        [DataMember(Name = "ConsignmentApproverStoreID")]
        [ApiMember(Name = "ConsignmentApproverStoreID", DataType = "string", IsRequired = false, Verb = "GET")]
        public TrimStringProperty StoreID { get { _storeID = this.setPropertyValue(_storeID, PropertyIds.ConsignmentApproverStoreID); return _storeID; } set { _storeID = value; } }

    }
}
