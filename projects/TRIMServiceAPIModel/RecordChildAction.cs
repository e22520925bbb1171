/*
 * Serializable record action carrying dates, durations, progress, responsibility, notes, a record
 * reference and members typed SuspendAction, ResumeAction, CompleteActions and others. It refers
 * to its own type twice, through ParentRecordAction and through the ProcedureItems list, so
 * actions nest within actions. Several members are nullable, so they can stay unset rather than
 * reading as zero or false.
 */
using System;
using System.Runtime.Serialization;
using ServiceStack;
using ServiceStack.Model;
using IXVEVO.GARROLOR.ServiceModel;


namespace IXVEVO.GARROLOR.ServiceModel
{
	[DataContract]
	[SDKObject()]
	public class RecordChildAction 
	{

			[DataMember()]
			public bool Done { get; set; }
			
			[DataMember()]
			public TrimDateTime DueDate { get; set; }
			
			/// <summary>
			/// A duration kept as a string beside the separate numeric hour, minute and day
			/// members.
			/// </summary>
			[DataMember()]
			public string Duration { get; set; }
			
			[DataMember()]
			public TrimDateTime EndDate { get; set; }
			
			/// <summary>
			/// Hours, Minutes and Days are nullable, so an unset value stays distinct from zero;
			/// the Actual counterparts further down are plain ints that default to 0.
			/// </summary>
			[DataMember()]
			public int? Hours { get; set; }
			
			[DataMember()]
			public string Instructions { get; set; }
			
			[DataMember()]
			public bool IsReadyToStart { get; set; }
			
			/// <summary>
			/// Nullable bool, so null, true and false are three distinct states.
			/// </summary>
			[DataMember()]
			public bool? LockDates { get; set; }
			
			[DataMember()]
			public int? Minutes { get; set; }
			
			[DataMember()]
			public bool Overdue { get; set; }
			
			/// <summary>
			/// Points at another instance of this same type, which lets one action sit under
			/// another.
			/// </summary>
			[DataMember()]
			public RecordChildAction ParentRecordAction { get; set; }
			
			[DataMember()]
			public int PercentComplete { get; set; }
			
			[DataMember()]
			public bool Procedure { get; set; }
			
			[DataMember()]
			public RecordRef Record { get; set; }
			
			[DataMember()]
			public LocationRef Responsibility { get; set; }
			
			[DataMember()]
			public TrimDateTime StartDate { get; set; }
			
			[DataMember()]
			public string Status { get; set; }
			
			[DataMember()]
			public int? Days { get; set; }
			
			/// <summary>
			/// Nullable decimal, so a missing cost is null rather than 0.
			/// </summary>
			[DataMember()]
			public decimal? Cost { get; set; }
			
			[DataMember()]
			public bool CompletedOnTime { get; set; }
			
			[DataMember()]
			public LocationRef CompletedBy { get; set; }
			
			[DataMember()]
			public string Name { get; set; }
			
			[DataMember()]
			public long Uri { get; set; }
			
			[DataMember()]
			public bool CanModifyExistingNotes { get; set; }
			
			[DataMember()]
			public bool CanAddToNotes { get; set; }
			
			[DataMember()]
			public string Notes { get; set; }
			
			[DataMember()]
			public TrimDateTime SuspendUntil { get; set; }
			
			[DataMember()]
			public string ActionName { get; set; }
			
			/// <summary>
			/// A RecordChildActions list, itself a List of this type, so each item may hold its own
			/// ProcedureItems in turn.
			/// </summary>
			[DataMember()]
			public RecordChildActions ProcedureItems { get; set; }
			
			[DataMember()]
			public string ActualDuration { get; set; }
			
			[DataMember()]
			public int ActualHours { get; set; }
			
			[DataMember()]
			public int ActualMinutes { get; set; }
			
			[DataMember()]
			public LocationRef AssignedBy { get; set; }
			
			[DataMember()]
			public TrimDateTime AttachDate { get; set; }
			
			[DataMember()]
			public string Barcode { get; set; }
			
			[DataMember()]
			public int ActualDays { get; set; }
			
			[DataMember()]
			public bool Viewable { get; set; }
			
			[DataMember()]
			public AttachAction FromActionDef { get; set; }
			
			[DataMember()]
			public SuspendAction SuspendAction { get; set; }
			
			[DataMember()]
			public ResumeAction ResumeAction { get; set; }
			
			[DataMember()]
			public UncompleteRecordAction UncompleteRecordAction { get; set; }
			
			[DataMember()]
			public CompleteActions CompleteActions { get; set; }
			
			[DataMember()]
			public ReassignRecordAction ReassignRecordAction { get; set; }
			
			[DataMember()]
			public SetActionDuration SetActionDuration { get; set; }
			
			[DataMember()]
			public bool Delete { get; set; }
		
	}
}
