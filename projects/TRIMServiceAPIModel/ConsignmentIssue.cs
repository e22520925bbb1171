using ServiceStack;
using System;
using System.Linq;
using System.Runtime.Serialization;
using ServiceStack.DataAnnotations;
using ServiceStack.Model;
using IXVEVO.GARROLOR.ServiceModel;
using IXVEVO.GARROLOR.ServiceModel.Complex;

namespace IXVEVO.GARROLOR.ServiceModel
{
	/// <summary>
	/// Represents a consignment issue (error or warning) - this is the underlying record for issues
	/// </summary>
	[Route("/ConsignmentIssue", "POST")]
	[ApiAttribute(Description = "Update a ConsignmentIssue object.",
		BodyParameter=0)]
	[DataContract]
	public class ConsignmentIssue : TrimMainObject, IReturn<ConsignmentIssuesResponse>
	{

		/// <summary>
		/// Removes the record associated with the issue from its container, then deletes the issue
		/// </summary>
		[DataMember]
		[MainObjectActionProperty]
		[ApiMemberAttribute(Name="ResolveByRemovingRecordFromContainer", DataType="object", IsRequired = false,  Verb="POST", Description = "Resolves this issue by removing the associated record from its container.  Only applies for issues that are raised for contained items.")]
		[MainActionRoute]
		public ResolveByRemovingRecordFromContainer ResolveByRemovingRecordFromContainer { get; set; }

		/// <summary>
		/// Removes the record associated with the issue from the consignment (not applicable if the issue is raised for a contained item
		/// </summary>
		[DataMember]
		[MainObjectActionProperty]
		[ApiMemberAttribute(Name="ResolveByRemovingRecord", DataType="object", IsRequired = false,  Verb="POST", Description = "Resolves this issue by removing the associated record from the consignment. Cannot be used for issues that are raised for contained items.")]
		[MainActionRoute]
		public ResolveByRemovingRecord ResolveByRemovingRecord { get; set; }

		/// <summary>
		/// Checks whether the issue is resolved and removes it if so
		/// </summary>
		[DataMember]
		[MainObjectActionProperty]
		[ApiMemberAttribute(Name="RemoveIfResolved", DataType="object", IsRequired = false,  Verb="POST", Description = "Checks if the issue is now resolved, and will remove it if that is the case. Will automatically remove any issue that is a warning.")]
		[MainActionRoute]
		public RemoveIfResolved RemoveIfResolved { get; set; }

		/// <summary>
		/// Returns the type of TRIM object that this represents
		/// </summary>
	    protected override BaseObjectTypes getTrimType()
	    {
            // This identifies the object as a ConsignmentIssue for the base class's lazy loading
            // and its action routing.
            return BaseObjectTypes.ConsignmentIssue;
	    }
		
		private ConsignmentRef _consignment;
		/// <summary>
		/// Consignment object that the issue is raised against
		/// </summary>
		[DataMember(Name="ConsignmentIssueConsignment")]
		[ApiMemberAttribute(Name="ConsignmentIssueConsignment", DataType="object", IsRequired = false, Verb="GET")]
		public ConsignmentRef Consignment
		{
			get 
			{
				// Each getter stores the result of setPropertyValue back into its field. The field
				// therefore holds the loaded value after the first read.
				_consignment = setPropertyValue(_consignment, PropertyIds.ConsignmentIssueConsignment);
				return _consignment;
			}
			set 
			{ 
				_consignment = value; 
			} 
		}
		
		private TrimStringProperty _description;
		/// <summary>
		/// Description of the problem
		/// </summary>
		[DataMember(Name="ConsignmentIssueDescription")]
		[ApiMemberAttribute(Name="ConsignmentIssueDescription", DataType="string", IsRequired = false, Verb="GET")]
		public TrimStringProperty Description
		{
			get 
			{
				_description = setPropertyValue(_description, PropertyIds.ConsignmentIssueDescription);
				return _description;
			}
			set 
			{ 
				_description = value; 
			} 
		}
		
		private TrimProperty<int> _issueId;
		/// <summary>
		/// Unique ID for the issue
		/// </summary>
		[DataMember(Name="ConsignmentIssueIssueId")]
		[ApiMemberAttribute(Name="ConsignmentIssueIssueId", DataType="integer", IsRequired = false, Verb="GET")]
		public TrimProperty<int> IssueId
		{
			get 
			{
				// IssueId is a TrimProperty<int>, exposed as an integer, and is described as
				// unique per issue.
				_issueId = setPropertyValue(_issueId, PropertyIds.ConsignmentIssueIssueId);
				return _issueId;
			}
			set 
			{ 
				_issueId = value; 
			} 
		}
		
		private TrimProperty<ConsignmentItemIssueType> _issueType;
		/// <summary>
		/// Type of issue
		/// </summary>
		[DataMember(Name="ConsignmentIssueIssueType")]
		[ApiAllowableValuesAttribute("ConsignmentIssueIssueType", typeof(ConsignmentItemIssueType))]
		[ApiMemberAttribute(Name="ConsignmentIssueIssueType", DataType="string", IsRequired = false, Verb="GET")]
		public TrimProperty<ConsignmentItemIssueType> IssueType
		{
			get 
			{
				// The issue type is limited to ConsignmentItemIssueType values and sent as a
				// string. RemoveIfResolved removes any warning issue without further checking.
				_issueType = setPropertyValue(_issueType, PropertyIds.ConsignmentIssueIssueType);
				return _issueType;
			}
			set 
			{ 
				_issueType = value; 
			} 
		}
		
		private RecordRef _parentRecord;
		/// <summary>
		/// Parent record that the record raising the issue is contained in
		/// </summary>
		[DataMember(Name="ConsignmentIssueParentRecord")]
		[ApiMemberAttribute(Name="ConsignmentIssueParentRecord", DataType="object", IsRequired = false, Verb="GET")]
		public RecordRef ParentRecord
		{
			get 
			{
				// This is set when the issue's record sits inside a container.
				// ResolveByRemovingRecordFromContainer only applies in that case, and
				// ResolveByRemovingRecord cannot be used in that case.
				_parentRecord = setPropertyValue(_parentRecord, PropertyIds.ConsignmentIssueParentRecord);
				return _parentRecord;
			}
			set 
			{ 
				_parentRecord = value; 
			} 
		}
		
		private RecordRef _record;
		/// <summary>
		/// Record that raised the issue
		/// </summary>
		[DataMember(Name="ConsignmentIssueRecord")]
		[ApiMemberAttribute(Name="ConsignmentIssueRecord", DataType="object", IsRequired = false, Verb="GET")]
		public RecordRef Record
		{
			get 
			{
				_record = setPropertyValue(_record, PropertyIds.ConsignmentIssueRecord);
				return _record;
			}
			set 
			{ 
				_record = value; 
			} 
		}
		
		private LocationRef _reviewer;
		/// <summary>
		/// User assigned to review whether the issue is valid or not
		/// </summary>
		[DataMember(Name="ConsignmentIssueReviewer")]
		[ApiMemberAttribute(Name="ConsignmentIssueReviewer", DataType="object", IsRequired = false, Verb="GET")]
		public LocationRef Reviewer
		{
			get 
			{
				_reviewer = setPropertyValue(_reviewer, PropertyIds.ConsignmentIssueReviewer);
				return _reviewer;
			}
			set 
			{ 
				_reviewer = value; 
			} 
		}
		
		private TrimProperty<DisposalIssue> _suppressableIssue;
		/// <summary>
		/// If the issue was raised for a suppressable issue type, then the specific issue is noted
		/// </summary>
		[DataMember(Name="ConsignmentIssueSuppressableIssue")]
		[ApiAllowableValuesAttribute("ConsignmentIssueSuppressableIssue", typeof(DisposalIssue))]
		[ApiMemberAttribute(Name="ConsignmentIssueSuppressableIssue", DataType="string", IsRequired = false, Verb="GET")]
		public TrimProperty<DisposalIssue> SuppressableIssue
		{
			get 
			{
				// This only carries a value when the issue type is suppressable. Its values are
				// limited to DisposalIssue.
				_suppressableIssue = setPropertyValue(_suppressableIssue, PropertyIds.ConsignmentIssueSuppressableIssue);
				return _suppressableIssue;
			}
			set 
			{ 
				_suppressableIssue = value; 
			} 
		}
		
		public ConsignmentIssue()
		{
		}
	}
}
