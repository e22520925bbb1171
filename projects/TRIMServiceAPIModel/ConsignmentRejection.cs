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
	/// Represents a consignment rejection - this is an item that was rejected in the consignment
	/// </summary>
	[Route("/ConsignmentRejection", "POST")]
	[ApiAttribute(Description = "Update a ConsignmentRejection object.",
		BodyParameter=0)]
	[DataContract]
	public class ConsignmentRejection : TrimMainObject, IReturn<ConsignmentRejectionsResponse>
	{

		/// <summary>
		/// Cancels the rejection - keeps the item in consignment
		/// </summary>
		[DataMember]
		[MainObjectActionProperty]
		[ApiMemberAttribute(Name="CancelConsignmentRejection", DataType="object", IsRequired = false,  Verb="POST", Description = "Cancels the rejection of this record.")]
		[MainActionRoute]
		public CancelConsignmentRejection CancelConsignmentRejection { get; set; }
		
		/// <summary>
		/// Confirms the rejection / removes the item from consignment
		/// </summary>
		[DataMember]
		[MainObjectActionProperty]
		[ApiMemberAttribute(Name="ConfirmConsignmentRejection", DataType="object", IsRequired = false,  Verb="POST", Description = "Confirms the rejection of this record and removes it from the consignment.")]
		[MainActionRoute]
		public ConfirmConsignmentRejection ConfirmConsignmentRejection { get; set; }


		/// <summary>
		/// Returns the type of TRIM object that this represents
		/// </summary>
	    protected override BaseObjectTypes getTrimType()
	    {
            // This identifies the object as a ConsignmentRejection for the base class's lazy
            // loading and its CancelConsignmentRejection and ConfirmConsignmentRejection routes.
            return BaseObjectTypes.ConsignmentRejection;
	    }
		
		private LocationRef _approver;
		/// <summary>
		/// Approving entity (usually the consignment)
		/// </summary>
		[DataMember(Name="ConsignmentRejectionApprover")]
		[ApiMemberAttribute(Name="ConsignmentRejectionApprover", DataType="object", IsRequired = false, Verb="GET")]
		public LocationRef Approver
		{
			get 
			{
				// Despite the LocationRef type, the summary says this is usually the consignment
				// rather than a person.
				_approver = setPropertyValue(_approver, PropertyIds.ConsignmentRejectionApprover);
				return _approver;
			}
			set 
			{ 
				_approver = value; 
			} 
		}
		
		private ConsignmentRef _consignment;
		/// <summary>
		/// Consignment that then issue is being raised for
		/// </summary>
		[DataMember(Name="ConsignmentRejectionConsignment")]
		[ApiMemberAttribute(Name="ConsignmentRejectionConsignment", DataType="object", IsRequired = false, Verb="GET")]
		public ConsignmentRef Consignment
		{
			get 
			{
				_consignment = setPropertyValue(_consignment, PropertyIds.ConsignmentRejectionConsignment);
				return _consignment;
			}
			set 
			{ 
				_consignment = value; 
			} 
		}
		
		private TrimStringProperty _description;
		/// <summary>
		/// Includes the reason for the rejection
		/// </summary>
		[DataMember(Name="ConsignmentRejectionDescription")]
		[ApiMemberAttribute(Name="ConsignmentRejectionDescription", DataType="string", IsRequired = false, Verb="GET")]
		public TrimStringProperty Description
		{
			get 
			{
				_description = setPropertyValue(_description, PropertyIds.ConsignmentRejectionDescription);
				return _description;
			}
			set 
			{ 
				_description = value; 
			} 
		}
		
		private TrimProperty<bool> _isConfirmed;
		/// <summary>
		/// Has the rejection been confirmed?
		/// </summary>
		[DataMember(Name="ConsignmentRejectionIsConfirmed")]
		[ApiMemberAttribute(Name="ConsignmentRejectionIsConfirmed", DataType="boolean", IsRequired = false, Verb="GET")]
		public TrimProperty<bool> IsConfirmed
		{
			get 
			{
				// This becomes true once the rejection is confirmed. Cancelling the rejection
				// instead leaves the record in the consignment.
				_isConfirmed = setPropertyValue(_isConfirmed, PropertyIds.ConsignmentRejectionIsConfirmed);
				return _isConfirmed;
			}
			set 
			{ 
				_isConfirmed = value; 
			} 
		}
		
		private TrimDateTime _recDateClosed;
		/// <summary>
		/// Date the record was closed
		/// </summary>
		[DataMember(Name="ConsignmentRejectionRecDateClosed")]
		[ApiMemberAttribute(Name="ConsignmentRejectionRecDateClosed", DataType="object", IsRequired = false, Verb="GET")]
		public TrimDateTime RecDateClosed
		{
			get 
			{
				_recDateClosed = setPropertyValue(_recDateClosed, PropertyIds.ConsignmentRejectionRecDateClosed);
				return _recDateClosed;
			}
			set 
			{ 
				_recDateClosed = value; 
			} 
		}
		
		private TrimDateTime _recDateLastUpdated;
		/// <summary>
		/// Date the rejected record was last updated
		/// </summary>
		[DataMember(Name="ConsignmentRejectionRecDateLastUpdated")]
		[ApiMemberAttribute(Name="ConsignmentRejectionRecDateLastUpdated", DataType="object", IsRequired = false, Verb="GET")]
		public TrimDateTime RecDateLastUpdated
		{
			get 
			{
				_recDateLastUpdated = setPropertyValue(_recDateLastUpdated, PropertyIds.ConsignmentRejectionRecDateLastUpdated);
				return _recDateLastUpdated;
			}
			set 
			{ 
				_recDateLastUpdated = value; 
			} 
		}
		
		private RecordRef _record;
		/// <summary>
		/// The object that was rejected
		/// </summary>
		[DataMember(Name="ConsignmentRejectionRecord")]
		[ApiMemberAttribute(Name="ConsignmentRejectionRecord", DataType="object", IsRequired = true, Verb="GET")]
		public RecordRef Record
		{
			get 
			{
				// Record is marked IsRequired in the API description, because the rejection has no
				// meaning without the record it removes.
				_record = setPropertyValue(_record, PropertyIds.ConsignmentRejectionRecord);
				return _record;
			}
			set 
			{ 
				_record = value; 
			} 
		}
		
		private RecordTypeRef _recRecType;
		/// <summary>
		/// Raw record type of the reject record
		/// </summary>
		[DataMember(Name="ConsignmentRejectionRecRecType")]
		[ApiMemberAttribute(Name="ConsignmentRejectionRecRecType", DataType="object", IsRequired = false, Verb="GET")]
		public RecordTypeRef RecRecType
		{
			get 
			{
				_recRecType = setPropertyValue(_recRecType, PropertyIds.ConsignmentRejectionRecRecType);
				return _recRecType;
			}
			set 
			{ 
				_recRecType = value; 
			} 
		}
		
		private TrimStringProperty _recTitle;
		/// <summary>
		/// Cached Title of the record that was rejected
		/// </summary>
		[DataMember(Name="ConsignmentRejectionRecTitle")]
		[ApiMemberAttribute(Name="ConsignmentRejectionRecTitle", DataType="string", IsRequired = false, Verb="GET")]
		public TrimStringProperty RecTitle
		{
			get 
			{
				// This is a cached copy of the rejected record's title. It can differ from the
				// live record's title if that record later changes.
				_recTitle = setPropertyValue(_recTitle, PropertyIds.ConsignmentRejectionRecTitle);
				return _recTitle;
			}
			set 
			{ 
				_recTitle = value; 
			} 
		}
		
		private LocationRef _rejectedBy;
		/// <summary>
		/// User who rejected the record
		/// </summary>
		[DataMember(Name="ConsignmentRejectionRejectedBy")]
		[ApiMemberAttribute(Name="ConsignmentRejectionRejectedBy", DataType="object", IsRequired = false, Verb="GET")]
		public LocationRef RejectedBy
		{
			get 
			{
				_rejectedBy = setPropertyValue(_rejectedBy, PropertyIds.ConsignmentRejectionRejectedBy);
				return _rejectedBy;
			}
			set 
			{ 
				_rejectedBy = value; 
			} 
		}

		private TrimDateTime _rejectedOn;
		/// <summary>
		/// Date the record was rejected
		/// </summary>
		[DataMember(Name="ConsignmentRejectionRejectedOn")]
		[ApiMemberAttribute(Name="ConsignmentRejectionRejectedOn", DataType="object", IsRequired = false, Verb="GET")]
		public TrimDateTime RejectedOn
		{
			get 
			{
				_rejectedOn = setPropertyValue(_rejectedOn, PropertyIds.ConsignmentRejectionRejectedOn);
				return _rejectedOn;
			}
			set 
			{ 
				_rejectedOn = value; 
			} 
		}
		
		private TrimStringProperty _rejectReason;
		/// <summary>
		/// The reason that the record was rejected
		/// </summary>
		[DataMember(Name="ConsignmentRejectionRejectReason")]
		[ApiMemberAttribute(Name="ConsignmentRejectionRejectReason", DataType="string", IsRequired = true)]
		public TrimStringProperty RejectReason
		{
			get 
			{
				// RejectReason is required and has no GET verb. Clients are expected to supply it
				// when writing a rejection, while Description carries the reason on reads.
				_rejectReason = setPropertyValue(_rejectReason, PropertyIds.ConsignmentRejectionRejectReason);
				return _rejectReason;
			}
			set 
			{ 
				_rejectReason = value; 
			} 
		}
		
		public ConsignmentRejection()
		{
		}
	}
}
