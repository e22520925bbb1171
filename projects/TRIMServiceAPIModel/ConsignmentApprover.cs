using ServiceStack;
using System.Linq;
using System.Runtime.Serialization;
using ServiceStack.DataAnnotations;
using ServiceStack.Model;
using IXVEVO.GARROLOR.ServiceModel;
using IXVEVO.GARROLOR.ServiceModel.Complex;

namespace IXVEVO.GARROLOR.ServiceModel
{
	/// <summary>
	/// Represents a ConsignmentApprover - typically generated from a file consignment
	/// </summary>
	[Route("/ConsignmentApprover", "POST")]
	[ApiAttribute(Description = "Update a ConsignmentApprover object.",
		BodyParameter=0)]
	[DataContract]
	public class ConsignmentApprover : TrimMainObject, IReturn<ConsignmentApproversResponse>
	{
		/// <summary>
		/// Backing field for FromFileName. It is the only property here keyed by a literal name
		/// instead of a PropertyIds value.
		/// </summary>
		private string _fromFileName;

		/// <summary>
		/// Approves the consignment - marks the objects as approved so its metadata can be updated
		/// </summary>
		[DataMember]
		[MainObjectActionProperty]
		[ApiMemberAttribute(Name="ApproveConsignment", DataType="object", IsRequired = false,  Verb="POST", Description = "Updates the approval status of the associated record to 'Approved'.")]
		[MainActionRoute]
		public ApproveConsignment ApproveConsignment { get; set; }

		/// <summary>
		/// Rejects the consignment - marks the TRIM object as rejected so its metadata can be updated
		/// </summary>
		[DataMember]
		[MainObjectActionProperty]
		[ApiMemberAttribute(Name="RejectConsignment", DataType="object", IsRequired = false,  Verb="POST", Description = "Updates the approval status of the associated record to 'Rejected'.")]
		[MainActionRoute]
		public RejectConsignment RejectConsignment { get; set; }

		/// <summary>
		/// Resets the status of the consignment - clears down any approval activity.
		/// </summary>
		[DataMember]
		[MainObjectActionProperty]
		[ApiMemberAttribute(Name="Reset", DataType="object", IsRequired = false,  Verb="POST", Description = "Reverts any approval activity for the associated record.")]
		[MainActionRoute]
		public Reset Reset { get; set; }

		/// <summary>
		/// Reassigns the approver to a new assignee.
		/// </summary>
		[DataMember]
		[MainObjectActionProperty]
		[ApiMemberAttribute(Name="Reassign", DataType="object", IsRequired = false,  Verb="POST", Description = "Updates the approval status of the associated record to 'Rejected'.")]
		[MainActionRoute]
		public Reassign Reassign { get; set; }

		[DataMember(Name="FromFileName")]
		public string FromFileName {
            get
            {
				// Each read passes the cached value and the key "FromFileName" to setPropertyValue
				// and stores whatever comes back. A value assigned through the setter is therefore
				// handed to setPropertyValue on the next read rather than returned directly.
				_fromFileName = setPropertyValue(_fromFileName, "FromFileName");
                return _fromFileName;		
            }
            set
            {
                // The setter only stores the value. Nothing is sent to the server until the object
                // is posted to /ConsignmentApprover.
                _fromFileName = value;
            }
        }


		/// <summary>
		/// Returns the type of TRIM object that this represents
		/// </summary>
	    protected override BaseObjectTypes getTrimType()
	    {
            // This tells the base class which object type these property ids and actions belong
            // to. Returning another type would make the shared lazy-loading and update code treat
            // this object as something else.
            return BaseObjectTypes.ConsignmentApprover;
	    }
		
		/// <summary>
		/// Every backing field below follows the same pattern. The getter writes the result of
		/// setPropertyValue back to the field before returning it, so the field holds whatever the
		/// last read produced.
		/// </summary>
		private TrimStringProperty _approvalDocumentDetails;
		/// <summary>
		/// Details of a signature, if a signature is required and has already occurred
		/// </summary>
		[DataMember(Name="ConsignmentApproverApprovalDocumentDetails")]
		[ApiMemberAttribute(Name="ConsignmentApproverApprovalDocumentDetails", DataType="string", IsRequired = false, Verb="GET")]
		public TrimStringProperty ApprovalDocumentDetails
		{
			get 
			{
				// The PropertyIds key must match the DataMember name with its ConsignmentApprover
				// prefix, as ConsignmentApproverApprovalDocumentDetails does here. A new property
				// needs both an id and a matching wire name.
				_approvalDocumentDetails = setPropertyValue(_approvalDocumentDetails, PropertyIds.ConsignmentApproverApprovalDocumentDetails);
				return _approvalDocumentDetails;
			}
			set 
			{ 
				_approvalDocumentDetails = value; 
			} 
		}
		
		private LocationRef _approvedBy;
		/// <summary>
		/// Approved the object (on behalf of approver)
		/// </summary>
		[DataMember(Name="ConsignmentApproverApprovedBy")]
		[ApiMemberAttribute(Name="ConsignmentApproverApprovedBy", DataType="object", IsRequired = false, Verb="GET")]
		public LocationRef ApprovedBy
		{
			get 
			{
				// ApprovedBy and Approver are separate properties. ApprovedBy records who acted,
				// which may be someone acting on behalf of the Approver.
				_approvedBy = setPropertyValue(_approvedBy, PropertyIds.ConsignmentApproverApprovedBy);
				return _approvedBy;
			}
			set 
			{ 
				_approvedBy = value; 
			} 
		}
		
		private TrimDateTime _approvedOn;
		/// <summary>
		/// Date approval occurred
		/// </summary>
		[DataMember(Name="ConsignmentApproverApprovedOn")]
		[ApiMemberAttribute(Name="ConsignmentApproverApprovedOn", DataType="object", IsRequired = false, Verb="GET")]
		public TrimDateTime ApprovedOn
		{
			get 
			{
				_approvedOn = setPropertyValue(_approvedOn, PropertyIds.ConsignmentApproverApprovedOn);
				return _approvedOn;
			}
			set 
			{ 
				_approvedOn = value; 
			} 
		}
		
		private LocationRef _approver;
		/// <summary>
		/// Approver (if approver is a group then can't use)
		/// </summary>
		[DataMember(Name="ConsignmentApproverApprover")]
		[ApiMemberAttribute(Name="ConsignmentApproverApprover", DataType="object", IsRequired = false, Verb="GET")]
		public LocationRef Approver
		{
			get 
			{
				// A LocationRef can name a group. The summary says approval cannot proceed through
				// a group approver.
				_approver = setPropertyValue(_approver, PropertyIds.ConsignmentApproverApprover);
				return _approver;
			}
			set 
			{ 
				_approver = value; 
			} 
		}
		
		private ConsignmentRef _consignment;
		/// <summary>
		/// Consignment to be approved or rejected
		/// </summary>
		[DataMember(Name="ConsignmentApproverConsignment")]
		[ApiMemberAttribute(Name="ConsignmentApproverConsignment", DataType="object", IsRequired = false, Verb="GET")]
		public ConsignmentRef Consignment
		{
			get 
			{
				// This links the approver to the consignment that ApproveConsignment and
				// RejectConsignment act on.
				_consignment = setPropertyValue(_consignment, PropertyIds.ConsignmentApproverConsignment);
				return _consignment;
			}
			set 
			{ 
				_consignment = value; 
			} 
		}
		
		private TrimDateTime _dateModified;
		/// <summary>
		/// Modification date
		/// </summary>
		[DataMember(Name="ConsignmentApproverDateModified")]
		[ApiMemberAttribute(Name="ConsignmentApproverDateModified", DataType="object", IsRequired = false, Verb="GET")]
		public TrimDateTime DateModified
		{
			get 
			{
				_dateModified = setPropertyValue(_dateModified, PropertyIds.ConsignmentApproverDateModified);
				return _dateModified;
			}
			set 
			{ 
				_dateModified = value; 
			} 
		}
		
		private TrimStringProperty _description;
		/// <summary>
		/// User specified description for the document
		/// </summary>
		[DataMember(Name="ConsignmentApproverDescription")]
		[ApiMemberAttribute(Name="ConsignmentApproverDescription", DataType="string", IsRequired = false, Verb="GET")]
		public TrimStringProperty Description
		{
			get 
			{
				_description = setPropertyValue(_description, PropertyIds.ConsignmentApproverDescription);
				return _description;
			}
			set 
			{ 
				_description = value; 
			} 
		}
		
		private TrimProperty<long> _documentSize;
		/// <summary>
		/// Size of the underlying electronic document
		/// </summary>
		[DataMember(Name="ConsignmentApproverDocumentSize")]
		[ApiMemberAttribute(Name="ConsignmentApproverDocumentSize", DataType="integer", IsRequired = false, Verb="GET")]
		public TrimProperty<long> DocumentSize
		{
			get 
			{
				// This is a TrimProperty<long> and is advertised as an integer. A long keeps large
				// document sizes from overflowing a 32-bit count.
				_documentSize = setPropertyValue(_documentSize, PropertyIds.ConsignmentApproverDocumentSize);
				return _documentSize;
			}
			set 
			{ 
				_documentSize = value; 
			} 
		}
		
		private TrimStringProperty _extension;
		/// <summary>
		/// the extension of underlying document
		/// </summary>
		[DataMember(Name="ConsignmentApproverExtension")]
		[ApiMemberAttribute(Name="ConsignmentApproverExtension", DataType="string", IsRequired = false, Verb="GET")]
		public TrimStringProperty Extension
		{
			get 
			{
				_extension = setPropertyValue(_extension, PropertyIds.ConsignmentApproverExtension);
				return _extension;
			}
			set 
			{ 
				_extension = value; 
			} 
		}
		
		private TrimProperty<bool> _isOwner;
		/// <summary>
		/// Is this the current user?
		/// </summary>
		[DataMember(Name="ConsignmentApproverIsOwner")]
		[ApiMemberAttribute(Name="ConsignmentApproverIsOwner", DataType="boolean", IsRequired = false, Verb="GET")]
		public TrimProperty<bool> IsOwner
		{
			get 
			{
				// This reports whether the approver is the calling user, so its value depends on
				// who is authenticated when it is read.
				_isOwner = setPropertyValue(_isOwner, PropertyIds.ConsignmentApproverIsOwner);
				return _isOwner;
			}
			set 
			{ 
				_isOwner = value; 
			} 
		}
		
		private TrimDateTime _lastNotification;
		/// <summary>
		/// Last date notification was sent (when approved / rejected)
		/// </summary>
		[DataMember(Name="ConsignmentApproverLastNotification")]
		[ApiMemberAttribute(Name="ConsignmentApproverLastNotification", DataType="object", IsRequired = false, Verb="GET")]
		public TrimDateTime LastNotification
		{
			get 
			{
				_lastNotification = setPropertyValue(_lastNotification, PropertyIds.ConsignmentApproverLastNotification);
				return _lastNotification;
			}
			set 
			{ 
				_lastNotification = value; 
			} 
		}
		
		private TrimStringProperty _reasonAllRejected;
		/// <summary>
		/// Rejection reason
		/// </summary>
		[DataMember(Name="ConsignmentApproverReasonAllRejected")]
		[ApiMemberAttribute(Name="ConsignmentApproverReasonAllRejected", DataType="string", IsRequired = false)]
		public TrimStringProperty ReasonAllRejected
		{
			get 
			{
				// Unlike the other fields, this member's ApiMember has no GET verb. It is the
				// value a client sends, typically together with RejectConsignment.
				_reasonAllRejected = setPropertyValue(_reasonAllRejected, PropertyIds.ConsignmentApproverReasonAllRejected);
				return _reasonAllRejected;
			}
			set 
			{ 
				_reasonAllRejected = value; 
			} 
		}
		
		private TrimProperty<ConsignmentItemApprovalStatus> _status;
		/// <summary>
		/// The status of the approval activity
		/// </summary>
		[DataMember(Name="ConsignmentApproverStatus")]
		[ApiAllowableValuesAttribute("ConsignmentApproverStatus", typeof(ConsignmentItemApprovalStatus))]
		[ApiMemberAttribute(Name="ConsignmentApproverStatus", DataType="string", IsRequired = false, Verb="GET")]
		public TrimProperty<ConsignmentItemApprovalStatus> Status
		{
			get 
			{
				// The allowed values come from ConsignmentItemApprovalStatus, and
				// ApiAllowableValues publishes them as strings. ApproveConsignment,
				// RejectConsignment and Reset are the actions that change this status.
				_status = setPropertyValue(_status, PropertyIds.ConsignmentApproverStatus);
				return _status;
			}
			set 
			{ 
				_status = value; 
			} 
		}
		
		private ElectronicStoreRef _store;
		/// <summary>
		/// Electronic store representing the underlying eDoc
		/// </summary>
		[DataMember(Name="ConsignmentApproverStore")]
		[ApiMemberAttribute(Name="ConsignmentApproverStore", DataType="object", IsRequired = false, Verb="GET")]
		public ElectronicStoreRef Store
		{
			get 
			{
				_store = setPropertyValue(_store, PropertyIds.ConsignmentApproverStore);
				return _store;
			}
			set 
			{ 
				_store = value; 
			} 
		}
		
		private TrimStringProperty _storeID;
		/// <summary>
		/// The store ID (path) where the underlying document is stored
		/// </summary>
		[DataMember(Name="ConsignmentApproverStoreID")]
		[ApiMemberAttribute(Name="ConsignmentApproverStoreID", DataType="string", IsRequired = false, Verb="GET")]
		public TrimStringProperty StoreID
		{
			get 
			{
				_storeID = setPropertyValue(_storeID, PropertyIds.ConsignmentApproverStoreID);
				return _storeID;
			}
			set 
			{ 
				_storeID = value; 
			} 
		}
		
		public ConsignmentApprover()
		{
		}
	}
}
