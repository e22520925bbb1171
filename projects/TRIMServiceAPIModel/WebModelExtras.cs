using System;
using System.Linq;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// Transfer the storage of the document associated with this record to another electronic store.
    /// </summary>
    [MainActionRoute]
    [Api("Transfers the electronic document attached to this record from its current storage location to a new electronic store.")]
    [DataContract]
    public class TransferStorage : BaseMainObjectMethod
    {
        /// <summary>
        /// Every request in this file sets TrimType in its constructor so the request carries the
        /// kind of stored object it acts on. This transfer acts on a Record.
        /// </summary>
        public TransferStorage()
        {
            // Record is the target type here because the document being moved is the one attached
            // to a record. Revision-level moves use TransferRevisionStorageInPlace.
            this.TrimType = BaseObjectTypes.Record;
        }

        /// <summary>
        /// The destination storage location.
        /// </summary>
        [ApiMember(Name = "TransferStorageNewDocumentStore", DataType = "integer", IsRequired = true, Verb = "POST", Description = "")]
        [DataMember(Name = "TransferStorageNewDocumentStore")]
        public ElectronicStoreRef NewDocumentStore { get; set; }

        /// <summary>
        /// Indicates if all revisions and renditions should be transferred
        /// (to the same destination store as the main record).
        /// </summary>
        [ApiMember(Name = "TransferStorageTransferRevisionsAndRenditionsInSameStore", DataType = "boolean", IsRequired = true, Verb = "POST", Description = "")]
        [DataMember(Name = "TransferStorageTransferRevisionsAndRenditionsInSameStore")]
        public bool TransferRevisionsAndRenditionsInSameStore { get; set; }
    }

    /// <summary>
    /// Transfer the storage of the document associated with this record to another electronic store.
    /// This function is used when the physical document has been copied to the new store by some
    /// some other means (such as a drive mapping). Changes the associated document and URL to
    /// point to that new location.
    /// </summary>
    [MainActionRoute]
    [Api("Transfers the electronic document attached to this record from its current storage location to a new electronic store at the specified location")]
    [DataContract]
    public class TransferStorageInPlace : BaseMainObjectMethod
    {
        /// <summary>
        /// The in-place transfer also acts on a Record. It differs from TransferStorage only in
        /// taking the new store identifier instead of a copy step.
        /// </summary>
        public TransferStorageInPlace()
        {
            // Record here pairs with Revision in TransferRevisionStorageInPlace. The two requests
            // carry the same fields, so TrimType is what tells them apart.
            TrimType = BaseObjectTypes.Record;
        }

        /// <summary>
        /// The destination storage location.
        /// </summary>
        [ApiMember(Name = "TransferStorageInPlaceNewDocumentStore", DataType = "integer", IsRequired = true, Verb = "POST", Description = "")]
        [DataMember(Name = "TransferStorageInPlaceNewDocumentStore")]
        public ElectronicStoreRef NewDocumentStore { get; set; }


        /// <summary>
        /// The identifer for the store migrated to (i.e. the number or GUID, etc.)
        /// </summary>
        [ApiMember(Name = "TransferStorageInPlaceNewDocumentStoreId", DataType = "string", IsRequired = true, Verb = "POST", Description = "")]
        [DataMember(Name = "TransferStorageInPlaceNewDocumentStoreId")]
        public string NewDocumentStoreId { get; set; }

    }

    /// <summary>
    /// Transfer the storage of the document associated with this revision to another electronic store.
    /// This function is used when the physical document has been copied to the new store by some
    /// some other means (such as a drive mapping). Changes the associated document and URL to
    /// point to that new location.
    /// </summary>
    [MainActionRoute]
    [Api("Transfers the electronic document attached to this revision from its current storage location to a new electronic store at the specified location")]
    [DataContract]
    public class TransferRevisionStorageInPlace : BaseMainObjectMethod
    {
        /// <summary>
        /// This has the same shape as TransferStorageInPlace but is bound to a single revision
        /// rather than the record.
        /// </summary>
        public TransferRevisionStorageInPlace()
        {
            // Revision is what separates this request from TransferStorageInPlace. Changing it
            // would make the two requests act on the same kind of object.
            TrimType = BaseObjectTypes.Revision;
        }

        /// <summary>
        /// The destination storage location.
        /// </summary>
        [ApiMember(Name = "TransferRevisionStorageInPlaceNewDocumentStore", DataType = "integer", IsRequired = true, Verb = "POST", Description = "")]
        [DataMember(Name = "TransferRevisionStorageInPlaceNewDocumentStore")]
        public ElectronicStoreRef NewDocumentStore { get; set; }


        /// <summary>
        /// The identifer for the store migrated to (i.e. the number or GUID, etc.)
        /// </summary>
        [ApiMember(Name = "TransferRevisionStorageInPlaceNewDocumentStoreId", DataType = "string", IsRequired = true, Verb = "POST", Description = "")]
        [DataMember(Name = "TransferRevisionStorageInPlaceNewDocumentStoreId")]
        public string NewDocumentStoreId { get; set; }

    }

    /// <summary>
    /// Request a rendition of the electronic document attached to this record.
    /// A rendition is usually a second copy of the document (possibly in a
    /// different format) that can be stored with the record.
    /// </summary>
    [MainActionRoute]
    [Api("Allows you to create a request for the automatic rendering engine to make a rendition of this record.")]
    [DataContract]
    public class RequestRendition : BaseMainObjectMethod
    {
        /// <summary>
        /// The rendition request is bound to a Record. It only names the rendition type wanted.
        /// </summary>
        public RequestRendition()
        {
            // Rendition requests target the record that owns the electronic document.
            TrimType = BaseObjectTypes.Record;
        }

        /// <summary>
        /// The rendition type requested.  Renditions are typically made automatically by an extension.
        /// So this "RequestRendition" method just flags the type of rendition required/requested and
        /// the rendition extension later has a go at making the rendition. This is the type of
        /// rendition requested.
        /// </summary>
        [ApiAllowableValues("RequestRenditionRenditionTypeRequested", typeof(RenditionType))]
        [ApiMember(Name = "RequestRenditionRenditionTypeRequested", DataType = "string", IsRequired = true, Verb = "POST", Description = "")]
        [DataMember(Name = "RequestRenditionRenditionTypeRequested")]
        public RenditionType RenditionTypeRequested { get; set; }
    }


    /// <summary>
    /// Sets the creator location of this Record
    /// </summary>
    [MainActionRoute]
    [Api("Sets the creator location of this Record.")]
    [DataContract]
    public class SetCreatorLocation : BaseMainObjectMethod
    {
        /// <summary>
        /// The creator location is a property of a Record, so the request is bound to one.
        /// </summary>
        public SetCreatorLocation()
        {
            // The target object is a Record. NewCreatorLocation names the Location that receives
            // it.
            TrimType = BaseObjectTypes.Record;
        }

        /// <summary>
        /// The new location that will receive ownership of the record.
        /// </summary>
        [ApiMember(Name = "SetCreatorLocationNewCreatorLocation", DataType = "integer", IsRequired = true, Verb = "POST", Description = "")]
        [DataMember(Name = "SetCreatorLocationNewCreatorLocation")]
        public LocationRef NewCreatorLocation { get; set; }
    }

    /// <summary>
    /// Changes the client associated with this matter record
    /// </summary>
    [MainActionRoute]
    [Api("Change the client associated with this matter record - for use when using the client/matter feature.")]
    [DataContract]
    public class ChangeClient : BaseMainObjectMethod
    {
        /// <summary>
        /// Client changes apply to the matter record, so the target type is Record rather than a
        /// client type.
        /// </summary>
        public ChangeClient()
        {
            // The client is passed as a RecordRef, so both the target and the new value are
            // records.
            TrimType = BaseObjectTypes.Record;
        }

        /// <summary>
        /// The new client to be associated with this matter
        /// </summary>
        [ApiMember(Name = "ChangeClientNewClient", DataType = "integer", IsRequired = true, Verb = "POST", Description = "")]
        [DataMember(Name = "ChangeClientNewClient")]
        public RecordRef NewClient { get; set; }
    }

    /// <summary>
    /// Changes the matter associated with this record
    /// </summary>
    [MainActionRoute]
    [Api("Change the matter associated with this record - for use when using the client/matter feature.")]
    [DataContract]
    public class ChangeMatter : BaseMainObjectMethod
    {
        /// <summary>
        /// Matter changes also act on a Record. The new matter is itself passed as a RecordRef.
        /// </summary>
        public ChangeMatter()
        {
            // The target is Record, and NewMatter is a RecordRef too.
            TrimType = BaseObjectTypes.Record;
        }

        /// <summary>
        /// The new matter to be associated with this record
        /// </summary>
        [ApiMember(Name = "ChangeMatterNewMatter", DataType = "integer", IsRequired = true, Verb = "POST", Description = "")]
        [DataMember(Name = "ChangeMatterNewMatter")]
        public RecordRef NewMatter { get; set; }
    }

    /// <summary>
    /// Deactivates a location.
    /// De-activate removes login permissions for a location, removes any outstanding
    /// record requests, removes them from access controls and removes
    /// their login user name.
    /// This function will automatically commit any changes.
    /// </summary>
    [MainActionRoute]
    [Api("De-activate removes login permissions for a location, removes any outstanding record requests, removes them from access controls and removes their login user name. This function will automatically commit any changes.")]
    [DataContract]
    public class Deactivate : BaseMainObjectMethod, IReturnVoid
    {
        /// <summary>
        /// Deactivate carries no fields. The target Location is the whole input, and IReturnVoid
        /// marks that no response body is expected.
        /// </summary>
        public Deactivate()
        {
            // Location is the only object type this request can be sent for.
            TrimType = BaseObjectTypes.Location;
        }
    }

    /// <summary>
    /// Remove all relationships of the selected type and related location - useful for making batch changes
    /// </summary>
    [MainActionRoute]
    [Api("Remove all relationships.")]
    [DataContract]
    public class RemoveAllRelationships : BaseMainObjectMethod
    {
        /// <summary>
        /// This request carries no fields, so the Location it is sent for is the only input.
        /// </summary>
        public RemoveAllRelationships()
        {
            // The target is a Location. The relationships removed are those held by this location.
            TrimType = BaseObjectTypes.Location;
        }
    }

    /// <summary>
    /// Remove any instances of the specified relationship type and related location from the relationships  - useful for making batch changes
    /// Note that the RelatedLocation is the location that your secondary location or user will be related to<br />
    /// For instance - if you wish to remove a group member then set RelatedLocation to the group, your secondary location or user being the group member<br />
    /// if you wish to remove a saved search then set RelatedLocation to the user, your secondary location being the saved search<br />
    /// 
    /// </summary>
    [MainActionRoute]
    [Api("Remove a relationship.")]
    [DataContract]
    public class RemoveRelationship : BaseMainObjectMethod
    {
        /// <summary>
        /// The location this request is sent for is the secondary one. RelatedLocation is the other
        /// end of the relationship.
        /// </summary>
        public RemoveRelationship()
        {
            // The target is a Location. RelatedLocation names the location at the other end, for
            // example the group when removing a group member.
            TrimType = BaseObjectTypes.Location;
        }

        /// <summary>
        /// Note that the RelatedLocation is the location that your secondary location or user will be related to<br />
        /// For instance - if you wish to remove a group member then set RelatedLocation to the group, your secondary location or user being the group member<br />
        /// if you wish to remove a saved search then set RelatedLocation to the user, your secondary location being the saved search<br />
        /// 
        /// </summary>
        [ApiMember(Name = "RemoveRelationshipRelatedLocation", DataType = "integer", IsRequired = true, Verb = "POST", Description = "")]
        [DataMember(Name = "RemoveRelationshipRelatedLocation")]
        public LocationRef RelatedLocation { get; set; }
    }

    /// <summary>
    /// This narrows RemoveRelationship by also naming the relationship type, so only relationships
    /// of that type to RelatedLocation are meant.
    /// </summary>
    [MainActionRoute]
    [Api("Remove a relationship.")]
    [DataContract]
    public class RemoveRelationshipByType : BaseMainObjectMethod
    {
        /// <summary>
        /// It has the same target and RelatedLocation meaning as RemoveRelationship, plus a
        /// relationship type.
        /// </summary>
        public RemoveRelationshipByType()
        {
            // The target is a Location, the same as the other relationship requests.
            TrimType = BaseObjectTypes.Location;
        }

        /// <summary>
        /// The related location - this is the location that your secondary location or user will be related to<br />
        /// For instance - if you wish to add a group member then set RelatedLocation to the group, your secondary location or user being the group member<br />
        /// if you wish to add a saved search then set RelatedLocation to the user, your secondary location being the saved search<br />
        /// 
        /// </summary>
        [ApiMember(Name = "RemoveRelationshipByTypeRelatedLocation", DataType = "integer", IsRequired = true, Verb = "POST", Description = "")]
        [DataMember(Name = "RemoveRelationshipByTypeRelatedLocation")]
        public LocationRef RelatedLocation { get; set; }

        /// <summary>
        /// The wire names in ApiAllowableValues, ApiMember and DataMember must stay exactly as
        /// written, including their casing. Clients send these names, and renaming one means the
        /// value is no longer bound to this property. The enum is exchanged as its name, so
        /// DataType is "string".
        /// </summary>
        [ApiAllowableValues("RemoveRelationshipByTyperelationshipType", typeof(LocRelationshipType))]
        [ApiMember(Name = "RemoveRelationshipByTyperelationshipType", DataType = "string", IsRequired = true, Verb = "POST", Description = "")]
        [DataMember(Name = "RemoveRelationshipByTyperelationshipType")]
        public LocRelationshipType relationshipType { get; set; }
    }

    /// <summary>
    /// Adds a relationship between this location and another specified location
    /// </summary>
    [MainActionRoute]
    [Api("Add a relationship.")]
    [DataContract]
    public class AddRelationship : BaseMainObjectMethod
    {
        /// <summary>
        /// The location this request is sent for becomes the secondary end of the new relationship.
        /// </summary>
        public AddRelationship()
        {
            // The target is a Location. RelatedLocation is the group, user or other location it
            // will be related to.
            TrimType = BaseObjectTypes.Location;
        }

        /// <summary>
        /// The related location - this is the location that your secondary location or user will be related to<br />
        /// For instance - if you wish to add a group member then set RelatedLocation to the group, your secondary location or user being the group member<br />
        /// if you wish to add a saved search then set RelatedLocation to the user, your secondary location being the saved search<br />
        /// 
        /// </summary>
        [ApiMember(Name = "AddRelationshipRelatedLocation", DataType = "integer", IsRequired = true, Verb = "POST", Description = "")]
        [DataMember(Name = "AddRelationshipRelatedLocation")]
        public LocationRef RelatedLocation { get; set; }

        /// <summary>
        /// LocRelationshipType travels as the enum member name, which is why DataType is "string"
        /// and the allowable values come from the enum.
        /// </summary>
        [ApiAllowableValues("AddRelationshipRelationshipType", typeof(LocRelationshipType))]
        [ApiMember(Name = "AddRelationshipRelationshipType", DataType = "string", IsRequired = true, Verb = "POST", Description = "")]
        [DataMember(Name = "AddRelationshipRelationshipType")]
        public LocRelationshipType RelationshipType { get; set; }

        /// <summary>
        /// This flag is required, so a client must always send it. When it is false, the new
        /// relationship is added without being made the default.
        /// </summary>
        [ApiMember(Name = "AddRelationshipMakeThisTheDefaultRelationship", DataType = "boolean", IsRequired = true, Verb = "POST", Description = "")]
        [DataMember(Name = "AddRelationshipMakeThisTheDefaultRelationship")]
        public bool MakeThisTheDefaultRelationship { get; set; }
    }

    /// <summary>
    /// Executes a generic Set Permission
    /// </summary>
    [MainActionRoute]
    [Api("Set the permission.")]
    [DataContract]
    public class SetPermission : BaseMainObjectMethod
    {
        /// <summary>
        /// The permission being set belongs to the Location this request is sent for.
        /// </summary>
        public SetPermission()
        {
            // The target is a Location. Permission picks one UserPermissions value, and TurnOn
            // says whether it is granted or removed.
            TrimType = BaseObjectTypes.Location;
        }

        /// <summary>
        /// set what permission id this LocPermission object
        /// </summary>
        [ApiAllowableValues("SetPermissionPermission", typeof(UserPermissions))]
        [ApiMember(Name = "SetPermissionPermission", DataType = "string", IsRequired = true, Verb = "POST", Description = "")]
        [DataMember(Name = "SetPermissionPermission")]
        public UserPermissions Permission { get; set; }

        /// <summary>
        /// Turn on or off the permission
        /// </summary>
        [ApiMember(Name = "SetPermissionTurnOn", DataType = "boolean", IsRequired = true, Verb = "POST", Description = "")]
        [DataMember(Name = "SetPermissionTurnOn")]
        public bool TurnOn { get; set; }
    }

    /// <summary>
    /// Sets a census as complete on a specified date
    /// </summary>
    [MainActionRoute]
    [Api("Sets the census to completed status. The completion date is set to the nominated date.")]
    [DataContract]
    public class Complete : BaseMainObjectMethod
    {
        /// <summary>
        /// Complete acts on a Census. It shares the name pattern of CompleteRecordAction, but
        /// TrimType keeps the two apart.
        /// </summary>
        public Complete()
        {
            // The target is a Census. CompletionDate is optional here, unlike most fields in this
            // file.
            TrimType = BaseObjectTypes.Census;
        }

        /// <summary>
        /// The date the census completed
        /// </summary>
        [ApiMember(Name = "CompleteCompletionDate", DataType = "object", IsRequired = false, Verb = "POST", Description = "")]
        [DataMember(Name = "CompleteCompletionDate", IsRequired = false)]
        public TrimDateTime CompletionDate { get; set; }
    }

	/// <summary>
	/// Removes the record from the specified consignment
	/// </summary>
    [MainActionRoute]
    [Api("Removes the specified record from this consignment.")]
    [DataContract]
    public class RemoveRecord : BaseMainObjectMethod
    {
        /// <summary>
        /// RemoveRecord is sent for the Consignment, and the record to take out is passed in
        /// RecordToRemove.
        /// </summary>
        public RemoveRecord()
        {
            // The target is the Consignment rather than the record. The record is named by
            // RecordToRemove.
            TrimType = BaseObjectTypes.Consignment;
        }

        /// <summary>
        /// Reference to the record to remove.
        /// </summary>
        [ApiMember(Name = "RemoveRecordRecordToRemove", DataType = "integer", IsRequired = true, Verb = "POST", Description = "")]
        [DataMember(Name = "RemoveRecordRecordToRemove")]
        public RecordRef RecordToRemove { get; set; }
    }

	/// <summary>
	/// Runs the examination process for this consignmet
	/// </summary>
    [MainActionRoute]
    [Api("Executes what could be a long running process to examine all records in the consignment for issue.")]
    [DataContract]
    public class RunExaminationProcess : BaseMainObjectMethod
    {
        /// <summary>
        /// This request has no fields. The consignment it is sent for is the whole input, and the
        /// run may take a long time.
        /// </summary>
        public RunExaminationProcess()
        {
            // The examination covers all records in this Consignment.
            TrimType = BaseObjectTypes.Consignment;
        }

    }

	/// <summary>
	/// Set the status to inidicate review by archvist complete.
	/// </summary>
    [MainActionRoute]
    [Api("Updates the consignment to indicate that archivist review activity is complete. Note, all issues need to be resolved before this can be done.")]
    [DataContract]
    public class SetArchivistReviewComplete : BaseMainObjectMethod
    {
        /// <summary>
        /// This request has no fields. Per the Api text, all consignment issues must be resolved
        /// before it can succeed.
        /// </summary>
        public SetArchivistReviewComplete()
        {
            // The target is the Consignment whose review status changes.
            TrimType = BaseObjectTypes.Consignment;
        }

    }

	/// <summary>
	/// Set the consignment to wait for the acknowledgment of transfer receipt.
	/// </summary>
    [MainActionRoute]
    [Api("First step of disposal processing for Transfers - initializes the log record and sets the status of the consignment to be waiting for the acknowledgment of receipt of the consignment by the agency the data is being transferred to.")]
    [DataContract]
    public class WaitForTransferReceipt : BaseMainObjectMethod
    {
        /// <summary>
        /// This is the first of two transfer steps. AcknowledgeTransferReceipt must follow it for
        /// the same consignment.
        /// </summary>
        public WaitForTransferReceipt()
        {
            // The target is the Consignment. Its status is set to wait for the receiving agency's
            // acknowledgment.
            TrimType = BaseObjectTypes.Consignment;
        }

    }

	/// <summary>
	/// Mark the consignment as transfered.
	/// </summary>
    [MainActionRoute]
    [Api("Second step of disposal processing for Transfers - updates the consignment with the supplied receipt date and then completes the disposal operation.")]
    [DataContract]
    public class AcknowledgeTransferReceipt : BaseMainObjectMethod
    {
        /// <summary>
        /// This is the second transfer step. It is only meaningful after WaitForTransferReceipt has
        /// run on the same consignment.
        /// </summary>
        public AcknowledgeTransferReceipt()
        {
            // The target is the Consignment. The receipt date is optional on the wire.
            TrimType = BaseObjectTypes.Consignment;
        }

        /// <summary>
        /// The date the receipt was acknowledges
        /// </summary>
        [ApiMember(Name = "AcknowledgeTransferReceiptDateTimeConsignmentReceived", DataType = "object", IsRequired = false, Verb = "POST", Description = "")]
        [DataMember(Name = "AcknowledgeTransferReceiptDateTimeConsignmentReceived", IsRequired = false)]
        public TrimDateTime DateTimeConsignmentReceived { get; set; }
    }

	/// <summary>
	/// Performs the disposal operation for the consignment.
	/// </summary>
    [MainActionRoute]
    [Api("Performs the disposal operation for this consignment, use this for Archive or Destroy, you can also use it for Transfers that do not need to be acknowledged.")]
    [DataContract]
    public class DoDisposal : BaseMainObjectMethod
    {
        /// <summary>
        /// DoDisposal is used instead of the two-step transfer when no receipt acknowledgment is
        /// needed. It also handles Archive and Destroy.
        /// </summary>
        public DoDisposal()
        {
            // The target is the Consignment being disposed of.
            TrimType = BaseObjectTypes.Consignment;
        }

        /// <summary>
        /// Indicate if the record metadata should be deleted, note, when disposing a consignment of type "Destroy" then the record metadata should be specified for deletion.
        /// </summary>
        [ApiMember(Name = "DoDisposalDeleteRecordMetadata", DataType = "boolean", IsRequired = true, Verb = "POST", Description = "")]
        [DataMember(Name = "DoDisposalDeleteRecordMetadata")]
        public bool DeleteRecordMetadata { get; set; }

        /// <summary>
        /// The type of record the log record is to be created with.
        /// </summary>
        [ApiMember(Name = "DoDisposalLogRecordType", DataType = "integer", IsRequired = true, Verb = "POST", Description = "")]
        [DataMember(Name = "DoDisposalLogRecordType")]
        public RecordTypeRef LogRecordType { get; set; }

        /// <summary>
        /// The container the log record should be RM filed/linked toReference to the record that manages log management for disposed consignments. Can be null. If not specified the container will be created.
        /// </summary>
        [ApiMember(Name = "DoDisposalLogContainer", DataType = "integer", IsRequired = true, Verb = "POST", Description = "")]
        [DataMember(Name = "DoDisposalLogContainer")]
        public RecordRef LogContainer { get; set; }
    }


    /// <summary>
    /// Cancels the rejection of this consignment record.
    /// </summary>
    [MainActionRoute]
    [Api("Cancels the rejection of this record.")]
    [DataContract]
    public class CancelConsignmentRejection : BaseMainObjectMethod
    {
        /// <summary>
        /// Rejection requests act on a ConsignmentRejection item, not on the consignment itself.
        /// </summary>
        public CancelConsignmentRejection()
        {
            // The target is the rejection entry. Cancelling it leaves the record in the
            // consignment.
            TrimType = BaseObjectTypes.ConsignmentRejection;
        }
    }

    /// <summary>
    /// Confirms the rejection of this consignment record.
    /// </summary>
    [MainActionRoute]
    [Api("Confirms the rejection of this record and removes it from the consignment.")]
    [DataContract]
    public class ConfirmConsignmentRejection : BaseMainObjectMethod
    {
        /// <summary>
        /// Confirming acts on the same rejection entry as CancelConsignmentRejection, but removes
        /// the record from the consignment.
        /// </summary>
        public ConfirmConsignmentRejection()
        {
            // The target is ConsignmentRejection, the same type as CancelConsignmentRejection.
            TrimType = BaseObjectTypes.ConsignmentRejection;
        }
    }

    /// <summary>
    /// Approve the consignment.
    /// </summary>
    [MainActionRoute]
    [Api("Updates the approval status of the associated record to 'Approved'.")]
    [DataContract]
    public class ApproveConsignment : BaseMainObjectMethod
    {
        /// <summary>
        /// Approval requests are sent for a ConsignmentApprover entry, so each approver's decision
        /// is recorded separately.
        /// </summary>
        public ApproveConsignment()
        {
            // The target is the approver entry, not the Consignment.
            TrimType = BaseObjectTypes.ConsignmentApprover;
        }
    }

	/// <summary>
	/// Reject the consignment.
	/// </summary>
    [MainActionRoute]
    [Api("Updates the approval status of the associated record to 'Rejected'.")]
    [DataContract]
    public class RejectConsignment : BaseMainObjectMethod
    {
        /// <summary>
        /// The target is the approver entry. A reason for rejection is required.
        /// </summary>
        public RejectConsignment()
        {
            // The target is ConsignmentApprover, the same as ApproveConsignment, Reset and
            // Reassign.
            TrimType = BaseObjectTypes.ConsignmentApprover;
        }

        /// <summary>
        /// The reason for rejecting the consignment.
        /// </summary>
        [ApiMember(Name = "RejectConsignmentReasonForRejection", DataType = "string", IsRequired = true, Verb = "POST", Description = "")]
        [DataMember(Name = "RejectConsignmentReasonForRejection")]
        public string ReasonForRejection { get; set; }
    }


    /// <summary>
    /// Removes any impact the approver has on the consignemnt.
    /// </summary>
    [MainActionRoute]
    [Api("Reverts any approval activity for the associated record.")]
    [DataContract]
    public class Reset : BaseMainObjectMethod
    {
        /// <summary>
        /// Reset carries no fields. It reverts whatever approval activity the targeted approver
        /// entry has recorded.
        /// </summary>
        public Reset()
        {
            // The target is the approver entry whose activity is reverted.
            TrimType = BaseObjectTypes.ConsignmentApprover;
        }
    }


	/// <summary>
	/// Reassigns the approval process to another location.
	/// </summary>
    [MainActionRoute]
    [Api("Updates the approval status of the associated record to 'Rejected'.")]
    [DataContract]
    public class Reassign : BaseMainObjectMethod
    {
        /// <summary>
        /// This hands the approver entry to NewApprover, a Location.
        /// </summary>
        public Reassign()
        {
            // The target is ConsignmentApprover, so the approval moves per approver entry.
            TrimType = BaseObjectTypes.ConsignmentApprover;
        }

        /// <summary>
        /// The new approver.
        /// </summary>
        [ApiMember(Name = "ReassignNewApprover", DataType = "integer", IsRequired = true, Verb = "POST", Description = "")]
        [DataMember(Name = "ReassignNewApprover")]
        public LocationRef NewApprover { get; set; }
    }

    /// <summary>
    /// Resolve an issue by unfiling the record associated with this issue from its contianer.
    /// Only works for issues that relate to contained items.
    /// </summary>
    [MainActionRoute]
    [Api("Resolves this issue by removing the associated record from its container.  Only applies for issues that are raised for contained items.")]
    [DataContract]
    public class ResolveByRemovingRecordFromContainer : BaseMainObjectMethod
    {
        /// <summary>
        /// This only applies to issues raised for contained items. ResolveByRemovingRecord covers
        /// the other issues.
        /// </summary>
        public ResolveByRemovingRecordFromContainer()
        {
            // The target is a ConsignmentIssue. The record affected is the one linked to that
            // issue.
            TrimType = BaseObjectTypes.ConsignmentIssue;
        }
    }

    /// <summary>
    /// Resolve an issue by removing the bad record from the consignment.
    /// </summary>
    [MainActionRoute]
    [Api("Resolves this issue by removing the associated record from the consignment. Cannot be used for issues that are raised for contained items.")]
    [DataContract]
    public class ResolveByRemovingRecord : BaseMainObjectMethod
    {
        /// <summary>
        /// This cannot be used for contained-item issues. Use ResolveByRemovingRecordFromContainer
        /// for those.
        /// </summary>
        public ResolveByRemovingRecord()
        {
            // The target is a ConsignmentIssue, the same as the other resolve requests.
            TrimType = BaseObjectTypes.ConsignmentIssue;
        }
    }

    /// <summary>
    /// Removes any Consignment Issues that are resolved.
    /// </summary>
    [MainActionRoute]
    [Api("Checks if the issue is now resolved, and will remove it if that is the case. Will automatically remove any issue that is a warning.")]
    [DataContract]
    public class RemoveIfResolved : BaseMainObjectMethod
    {
        /// <summary>
        /// This removes the issue only if it is resolved, except for warnings, which are always
        /// removed.
        /// </summary>
        public RemoveIfResolved()
        {
            // The target is the ConsignmentIssue that is checked.
            TrimType = BaseObjectTypes.ConsignmentIssue;
        }
    }
    /// <summary>
    /// Ends an Import batch.
    /// </summary>
    [MainActionRoute]
    [Api("Indicates the end of an import batch.")]
    [DataContract]
    public class EndBatch : BaseMainObjectMethod
    {
        /// <summary>
        /// EndBatch is sent for the Origin that ran the import. BatchIdentifier picks which batch
        /// of that origin ends.
        /// </summary>
        public EndBatch()
        {
            // The target is the Origin. Both counts are required, so send 0 rather than omitting a
            // count.
            TrimType = BaseObjectTypes.Origin;
        }

        /// <summary>
        /// The History Ref of the batch
        /// </summary>
        [ApiMember(Name = "EndBatchBatchIdentifier", DataType = "integer", IsRequired = true, Verb = "POST", Description = "")]
        [DataMember(Name = "EndBatchBatchIdentifier")]
        public OriginHistoryRef BatchIdentifier { get; set; }

        /// <summary>
        /// How many record were created?
        /// </summary>
        [ApiMember(Name = "EndBatchTotalRecordsCreated", DataType = "integer", IsRequired = true, Verb = "POST", Description = "")]
        [DataMember(Name = "EndBatchTotalRecordsCreated")]
        public long TotalRecordsCreated { get; set; }

        /// <summary>
        /// How many records were rejected during the batch
        /// </summary>
        [ApiMember(Name = "EndBatchTotalRecordsInError", DataType = "integer", IsRequired = true, Verb = "POST", Description = "")]
        [DataMember(Name = "EndBatchTotalRecordsInError")]
        public long TotalRecordsInError { get; set; }
    }

    /// <summary>
    /// Completes a request, and updates the file locations as appropriate
    /// </summary>
    [MainActionRoute]
    [Api("Completes the request by setting the status to complete and updating the locations of the associated record to match the expected result of processing the request.")]
    [DataContract]
    public class CompleteRequest : BaseMainObjectMethod
    {
        /// <summary>
        /// This request has no fields. Completing it updates the associated record's locations to
        /// match the request.
        /// </summary>
        public CompleteRequest()
        {
            // The target is the Request object, not the record it concerns.
            TrimType = BaseObjectTypes.Request;
        }
    }


    /// <summary>
    /// Set the Workflow to locked - editable to the workflow controller, but not the regular users.
    /// </summary>
    [MainActionRoute]
    [Api("")]
    [DataContract]
    public class LockWorkflow : BaseMainObjectMethod
    {
        /// <summary>
        /// Locking makes the workflow editable by its controller only. UnlockWorkflow reverses it.
        /// </summary>
        public LockWorkflow()
        {
            // The target is a Workflow. The template form uses WorkflowTemplate in
            // LockWorkflowTemplate.
            TrimType = BaseObjectTypes.Workflow;
        }
    }

    /// <summary>
    /// Unlocks the workflow - is then available to all users to edit.
    /// </summary>
    [MainActionRoute]
    [Api("")]
    [DataContract]
    public class UnlockWorkflow : BaseMainObjectMethod
    {
        /// <summary>
        /// This reverses LockWorkflow on the same Workflow.
        /// </summary>
        public UnlockWorkflow()
        {
            // The target is Workflow, matching LockWorkflow.
            TrimType = BaseObjectTypes.Workflow;
        }
    }

    /// <summary>
    /// Set an email Location EAddress.
    /// </summary>
    [MainActionRoute]
    [Api("Sets up this LocEAddress object as an email LocEAddress of the nominated email address, name and type (as used in MAPI systems.)")]
    [DataContract]
    public class SetEmailAddress : BaseMainObjectMethod
    {
        /// <summary>
        /// All three fields are required. EmailAddressType is free text, with SMTP, EX and NOTES as
        /// the named values.
        /// </summary>
        public SetEmailAddress()
        {
            // The target is a LocationEAddress entry, not the Location itself.
            TrimType = BaseObjectTypes.LocationEAddress;
        }

        /// <summary>
        /// The email address
        /// </summary>
        [ApiMember(Name = "SetEmailAddressEmailAddressString", DataType = "string", IsRequired = true, Verb = "POST", Description = "")]
        [DataMember(Name = "SetEmailAddressEmailAddressString")]
        public string EmailAddressString { get; set; }

        /// <summary>
        /// The name associated with the email address.
        /// </summary>
        [ApiMember(Name = "SetEmailAddressEmailName", DataType = "string", IsRequired = true, Verb = "POST", Description = "")]
        [DataMember(Name = "SetEmailAddressEmailName")]
        public string EmailName { get; set; }


        /// <summary>
        /// SMTP = Internet, EX = Exchange/Outlook, NOTES = Lotus notes, or any other string for
        /// other email address types.
        /// </summary>
        [ApiMember(Name = "SetEmailAddressEmailAddressType", DataType = "string", IsRequired = true, Verb = "POST", Description = "SMTP = Internet, EX = Exchange/Outlook, NOTES = Lotus notes, or any other string for other email address types.")]
        [DataMember(Name = "SetEmailAddressEmailAddressType")]
        public string EmailAddressType { get; set; }

    }

    /// <summary>
    /// Set the Workflow to locked - editable to the workflow controller, but not the regular users.
    /// </summary>
    [MainActionRoute]
    [Api("")]
    [DataContract]
    public class LockWorkflowTemplate : BaseMainObjectMethod
    {
        /// <summary>
        /// This is the template counterpart of LockWorkflow and differs only in TrimType.
        /// </summary>
        public LockWorkflowTemplate()
        {
            // WorkflowTemplate is what separates this request from LockWorkflow.
            TrimType = BaseObjectTypes.WorkflowTemplate;
        }
    }

    /// <summary>
    /// Unlocks the workflow - is then available to all users to edit.
    /// </summary>
    [MainActionRoute]
    [Api("")]
    [DataContract]
    public class UnlockWorkflowTemplate : BaseMainObjectMethod
    {
        /// <summary>
        /// This is the template counterpart of UnlockWorkflow.
        /// </summary>
        public UnlockWorkflowTemplate()
        {
            // The target is WorkflowTemplate, matching LockWorkflowTemplate.
            TrimType = BaseObjectTypes.WorkflowTemplate;
        }
    }


    /// <summary>
    /// Adds the specified records to this hold.
    /// </summary>
    [MainActionRoute]
    [Api("Adds a set of records to this hold. Provides an efficient way for adding multiple records to a hold. Returns the number of records that were added in the AddedCount property.")]
    [DataContract]
    public class AddRecordsToHold : BaseMainObjectMethod
    {
        /// <summary>
        /// The records come from RecordSelectionString, so one request can add many records. The
        /// count added is returned as AddedCount.
        /// </summary>
        public AddRecordsToHold()
        {
            // The target is the Hold. Both audit flags are optional and default to false when
            // omitted.
            TrimType = BaseObjectTypes.Hold;
        }

        /// <summary>
        /// Record selection string used to specify the records to add to this hold.
        /// </summary>
        [ApiMember(Name = "AddRecordsToHoldRecordSelectionString", DataType = "string", IsRequired = true, Verb = "POST", Description = "")]
        [DataMember(Name = "AddRecordsToHoldRecordSelectionString")]
        public string RecordSelectionString { get; set; }

        /// <summary>
        /// Indicates if online audit trail entries should be produced when each record is added to the hold.
        /// </summary>
        [ApiMember(Name = "AddRecordsToHoldAddOnlineAuditEntryForEachRecord", DataType = "boolean", IsRequired = false, Verb = "POST", Description = "")]
        [DataMember(Name = "AddRecordsToHoldAddOnlineAuditEntryForEachRecord", IsRequired = false)]
        public bool AddOnlineAuditEntryForEachRecord { get; set; }

        /// <summary>
        /// Indicates if offline audit trail entries should be produced when each record is added to the hold.
        /// </summary>
        [ApiMember(Name = "AddRecordsToHoldAddOfflineAuditEntryForEachRecord", DataType = "boolean", IsRequired = false, Verb = "POST", Description = "")]
        [DataMember(Name = "AddRecordsToHoldAddOfflineAuditEntryForEachRecord", IsRequired = false)]
        public bool AddOfflineAuditEntryForEachRecord { get; set; }
    }

    /// <summary>
    /// Removes all records from this hold.
    /// </summary>
    [MainActionRoute]
    [Api("Removes all records from this hold. Provides an efficient way for removing all records from a hold. Returns the number of records that were removed from the hold in the RemovedCount property.")]
    [DataContract]
    public class RemoveAllRecordsFromHold : BaseMainObjectMethod
    {
        /// <summary>
        /// This request has no selection string, so every record in the hold is removed. The count
        /// removed is returned as RemovedCount.
        /// </summary>
        public RemoveAllRecordsFromHold()
        {
            // The target is the Hold. The audit flags are optional and false when omitted, even
            // though their comments speak of adding.
            TrimType = BaseObjectTypes.Hold;
        }

        /// <summary>
        /// Indicates if online audit trail entries should be produced when each record is added to the hold.
        /// </summary>
        [ApiMember(Name = "RemoveAllRecordsFromHoldAddOnlineAuditEntryForEachRecord", DataType = "boolean", IsRequired = false, Verb = "POST", Description = "")]
        [DataMember(Name = "RemoveAllRecordsFromHoldAddOnlineAuditEntryForEachRecord", IsRequired = false)]
        public bool AddOnlineAuditEntryForEachRecord { get; set; }

        /// <summary>
        /// Indicates if offline audit trail entries should be produced when each record is added to the hold.
        /// </summary>
        [ApiMember(Name = "RemoveAllRecordsFromHoldAddOfflineAuditEntryForEachRecord", DataType = "boolean", IsRequired = false, Verb = "POST", Description = "")]
        [DataMember(Name = "RemoveAllRecordsFromHoldAddOfflineAuditEntryForEachRecord", IsRequired = false)]
        public bool AddOfflineAuditEntryForEachRecord { get; set; }
    }

    /// <summary>
    /// Removes the specified records from this hold.
    /// </summary>
    [MainActionRoute]
    [Api("Removes a set of records from this hold. Provides an efficient way for removing multiple records from a hold. Returns the number of records that were removed from the hold in the RemovedCount property.")]
    [DataContract]
    public class RemoveRecordsFromHold : BaseMainObjectMethod
    {
        /// <summary>
        /// Only the records matched by RecordSelectionString are removed. Use
        /// RemoveAllRecordsFromHold to clear the hold.
        /// </summary>
        public RemoveRecordsFromHold()
        {
            // The target is the Hold, the same as the other hold requests.
            TrimType = BaseObjectTypes.Hold;
        }

        /// <summary>
        /// Record selection string used to specify the records to remove from this hold.
        /// </summary>
        [ApiMember(Name = "RemoveRecordsFromHoldRecordSelectionString", DataType = "string", IsRequired = true, Verb = "POST", Description = "")]
        [DataMember(Name = "RemoveRecordsFromHoldRecordSelectionString")]
        public string RecordSelectionString { get; set; }

        /// <summary>
        /// Indicates if online audit trail entries should be produced when each record is added to the hold.
        /// </summary>
        [ApiMember(Name = "RemoveRecordsFromHoldAddOnlineAuditEntryForEachRecord", DataType = "boolean", IsRequired = false, Verb = "POST", Description = "")]
        [DataMember(Name = "RemoveRecordsFromHoldAddOnlineAuditEntryForEachRecord", IsRequired = false)]
        public bool AddOnlineAuditEntryForEachRecord { get; set; }

        /// <summary>
        /// Indicates if offline audit trail entries should be produced when each record is added to the hold.
        /// </summary>
        [ApiMember(Name = "RemoveRecordsFromHoldAddOfflineAuditEntryForEachRecord", DataType = "boolean", IsRequired = false, Verb = "POST", Description = "")]
        [DataMember(Name = "RemoveRecordsFromHoldAddOfflineAuditEntryForEachRecord", IsRequired = false)]
        public bool AddOfflineAuditEntryForEachRecord { get; set; }
    }

    /// <summary>
    /// Reset the Synchronization flag used by the SharePoint event processor.
    /// </summary>
    [MainActionRoute]
    [Api("Reset the Synchronization flag used by the SharePoint event processor.")]
    [DataContract]
    public class ResetSynchronizationFlag : BaseMainObjectMethod
    {
        /// <summary>
        /// This request has no fields. It acts only on the flag of the targeted SharePoint item.
        /// </summary>
        public ResetSynchronizationFlag()
        {
            // The target is a SharePointItem.
            TrimType = BaseObjectTypes.SharePointItem;
        }
    }

    /// <summary>
    /// Complete the record Action. This affects any other Actions on the record as well.<br />
    /// For instance if the assignee has multiple "Call About" status then this will complete<br />
    /// all of their "Call About" status Actions.<br/>
    /// Use MainAction.CompletionDate field to specify an explicit Completion Date or set it<br/>
    /// to Null to use the current system date.<br />
    /// </summary>
    [MainActionRoute]
    [Api("Complete the record Action")]
    [DataContract]
    public class CompleteRecordAction : BaseMainObjectMethod
    {
        /// <summary>
        /// Completing also affects the assignee's other actions of the same status.
        /// CompletePrevious decides whether earlier actions are completed too.
        /// </summary>
        public CompleteRecordAction()
        {
            // The target is a RecordAction. When CompletionDate is left blank, the system date is
            // used.
            TrimType = BaseObjectTypes.RecordAction;
        }

        /// <summary>
        /// Apply this date as the Completion Date on the MainAction or, if left blank, the system date.
        /// </summary>
        [ApiMember(Name = "CompleteRecordActionCompletionDate", DataType = "object", IsRequired = false, Verb = "POST", Description = "")]
        [DataMember(Name = "CompleteRecordActionCompletionDate", IsRequired = false)]
        public TrimDateTime CompletionDate { get; set; }

        /// <summary>
        /// Should previous Actions be completed?
        /// </summary>
        [ApiMember(Name = "CompleteRecordActionCompletePrevious", DataType = "boolean", IsRequired = false, Verb = "POST", Description = "")]
        [DataMember(Name = "CompleteRecordActionCompletePrevious", IsRequired = false)]
        public bool CompletePrevious { get; set; }
    }


    /// <summary>
    /// Uncomplete the record Action. This has only an affect on the specified Action.<br />
    /// Use MainAction.CompletionDate field to specify an explicit Completion Date or set it<br/>
    /// to Null to use the current system date.<br />
    /// </summary>
    [MainActionRoute]
    [Api("Uncomplete the record Action")]
    [DataContract]
    public class UncompleteRecordAction : BaseMainObjectMethod
    {
        /// <summary>
        /// Unlike CompleteRecordAction, this request has no fields and affects only the targeted
        /// action.
        /// </summary>
        public UncompleteRecordAction()
        {
            // The target is RecordAction, matching CompleteRecordAction.
            TrimType = BaseObjectTypes.RecordAction;
        }
    }
}
