/*
 * Data-contract models for the connector's API payloads. Each Response* class derives from
 * ResponseBase<T> and overrides Data only to give it the member name that endpoint uses, such as
 * "categories" or "workitem", so differently keyed payloads all land in one Data property.
 * Collection responses wrap either a plain list or a SearchList page that carries page metadata
 * beside its rows. The remaining classes are the records inside those payloads and the bodies sent
 * with requests. Every member sets EmitDefaultValue = false, so null values are left out when
 * serializing.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.IxmeVex.ApiClients.Models
{
	/// <summary>
	/// Plain list rather than a paged SearchList, so no page metadata comes back; the list is read
	/// from the "categories" member.
	/// </summary>
	[DataContract]
	public class ResponseCategories : ResponseBase<List<MatterCategory>>
	{
		[DataMember(Name = "categories", EmitDefaultValue = false)]
		public override List<MatterCategory> Data { get; set; }
	}

	
	/// <summary>
	/// One client record under "client"; ResponseClients carries the paged form of the same
	/// ClientData type.
	/// </summary>
	[DataContract]
	public class ResponseClientDetail : ResponseBase<ClientData>
	{
		[DataMember(Name = "client", EmitDefaultValue = false)]
		public override ClientData Data { get; set; }
	}

	/// <summary>
	/// Paged client results: page metadata and rows sit inside the "clients" object, not at the top
	/// level of the response.
	/// </summary>
	[DataContract]
	public class ResponseClients : ResponseBase<SearchList<ClientData>>
	{
		[DataMember(Name = "clients", EmitDefaultValue = false)]
		public override SearchList<ClientData> Data { get; set; }
	}

	
	/// <summary>
	/// Unpaged list under "comments"; when that member is absent, Data stays null rather than
	/// becoming an empty list.
	/// </summary>
	[DataContract]
	public class ResponseComments : ResponseBase<List<CommentData>>
	{
		[DataMember(Name = "comments", EmitDefaultValue = false)]
		public override List<CommentData> Data { get; set; }
	}

	
	/// <summary>
	/// Discussions likewise arrive as an unpaged list, keyed "discussions".
	/// </summary>
	[DataContract]
	public class ResponseDiscussions : ResponseBase<List<DiscussionData>>
	{
		[DataMember(Name = "discussions", EmitDefaultValue = false)]
		public override List<DiscussionData> Data { get; set; }
	}

	/// <summary>
	/// Paged document results; ResponseNewDocument reuses DocumentData for a single record.
	/// </summary>
	[DataContract]
	public class ResponseDocuments : ResponseBase<SearchList<DocumentData>>
	{
		[DataMember(Name = "documents", EmitDefaultValue = false)]
		public override SearchList<DocumentData> Data { get; set; }
	}

	/// <summary>
	/// Paged employee rows use EmployeeBasicData rather than a fuller employee type.
	/// </summary>
	[DataContract]
	public class ResponseEmployees : ResponseBase<SearchList<EmployeeBasicData>>
	{
		[DataMember(Name = "employees", EmitDefaultValue = false)]
		public override SearchList<EmployeeBasicData> Data { get; set; }
	}

	/// <summary>
	/// Paged entity results; ResponseEntityDetail returns one EntityData under "entity".
	/// </summary>
	[DataContract]
	public class ResponseEntities : ResponseBase<SearchList<EntityData>>
	{
		[DataMember(Name = "entities", EmitDefaultValue = false)]
		public override SearchList<EntityData> Data { get; set; }
	}

	[DataContract]
	public class ResponseEntityDetail : ResponseBase<EntityData>
	{
		[DataMember(Name = "entity", EmitDefaultValue = false)]
		public override EntityData Data { get; set; }
	}
	
	
	/// <summary>
	/// Paged invoice rows built from InvoiceBasicData under "invoices".
	/// </summary>
	[DataContract]
	public class ResponseInvoices : ResponseBase<SearchList<InvoiceBasicData>>
	{
		[DataMember(Name = "invoices", EmitDefaultValue = false)]
		public override SearchList<InvoiceBasicData> Data { get; set; }
	}

	/// <summary>
	/// Full MatterData for one matter, while ResponseMatters pages the lighter MatterBasicData.
	/// </summary>
	[DataContract]
	public class ResponseMatterDetail : ResponseBase<MatterData>
	{
		[DataMember(Name = "matter", EmitDefaultValue = false)]
		public override MatterData Data { get; set; }
	}

	[DataContract]
	public class ResponseMatters : ResponseBase<SearchList<MatterBasicData>>
	{
		[DataMember(Name = "matters", EmitDefaultValue = false)]
		public override SearchList<MatterBasicData> Data { get; set; }
	}

	
	/// <summary>
	/// A new comment yields a CommentResult under the generic "result" key, not a CommentData
	/// record.
	/// </summary>
	[DataContract]
	public class ResponseNewComment : ResponseBase<CommentResult>
	{
		[DataMember(Name = "result", EmitDefaultValue = false)]
		public override CommentResult Data { get; set; }
	}

	
	[DataContract]
	public class ResponseNewDocument : ResponseBase<DocumentData>
	{
		[DataMember(Name = "document", EmitDefaultValue = false)]
		public override DocumentData Data { get; set; }
	}

	/// <summary>
	/// Same "workitem" key and WorkitemData type as ResponseWorkitemDetail, so both classes read
	/// the same payload shape.
	/// </summary>
	[DataContract]
	public class ResponseNewWorkitem : ResponseBase<WorkitemData>
	{
		[DataMember(Name = "workitem", EmitDefaultValue = false)]
		public override WorkitemData Data { get; set; }
	}
	
	/// <summary>
	/// Unpaged list keyed "taskTypes", the only camel-cased two-word key among these responses.
	/// </summary>
	[DataContract]
	public class ResponseTaskTypes : ResponseBase<List<TaskTypeData>>
	{
		[DataMember(Name = "taskTypes", EmitDefaultValue = false)]
		public override List<TaskTypeData> Data { get; set; }
	}

	[DataContract]
	public class ResponseWorkitemDetail : ResponseBase<WorkitemData>
	{
		[DataMember(Name = "workitem", EmitDefaultValue = false)]
		public override WorkitemData Data { get; set; }
	}

	/// <summary>
	/// Paged results whose rows are full WorkitemData records rather than a basic summary type.
	/// </summary>
	[DataContract]
	public class ResponseWorkitems : ResponseBase<SearchList<WorkitemData>>
	{
		[DataMember(Name = "workitems", EmitDefaultValue = false)]
		public override SearchList<WorkitemData> Data { get; set; }
	}
	
	/// <summary>
	/// Generic page wrapper: Rows holds one page of entries beside the reported total count, page
	/// index and page size, each of which is null when absent.
	/// </summary>
	public class SearchList<TData>
	{
		[DataMember(Name = "totalCount", EmitDefaultValue = false)]
		public int? TotalCount { get; set; }
		[DataMember(Name = "pageIndex", EmitDefaultValue = false)]
		public int? PageIndex { get; set; }
		[DataMember(Name = "pageSize", EmitDefaultValue = false)]
		public int? PageSize { get; set; }
		[DataMember(Name = "rows", EmitDefaultValue = false)]
		public List<TData> Rows { get; set; }
	}

	
	/// <summary>
	/// Stream capabilities as plain nullable values, not a System.IO.Stream. Code in this namespace
	/// that writes Stream resolves to this class even with using System.IO. CanRead through Length
	/// have private setters, so callers can read but not assign them.
	/// </summary>
	[DataContract]
	public class Stream
	{
		[DataMember(Name = "canRead", EmitDefaultValue = false)]
		public bool? CanRead { get; private set; }
		[DataMember(Name = "canSeek", EmitDefaultValue = false)]
		public bool? CanSeek { get; private set; }
		[DataMember(Name = "canTimeout", EmitDefaultValue = false)]
		public bool? CanTimeout { get; private set; }
		[DataMember(Name = "canWrite", EmitDefaultValue = false)]
		public bool? CanWrite { get; private set; }
		[DataMember(Name = "length", EmitDefaultValue = false)]
		public long? Length { get; private set; }
		[DataMember(Name = "position", EmitDefaultValue = false)]
		public long? Position { get; set; }
		[DataMember(Name = "readTimeout", EmitDefaultValue = false)]
		public int? ReadTimeout { get; set; }
		[DataMember(Name = "writeTimeout", EmitDefaultValue = false)]
		public int? WriteTimeout { get; set; }
	}
	
	/// <summary>
	/// Lookup row for a task type; TypeID is a long, matching the long TaskTypeID carried on work
	/// items.
	/// </summary>
	[DataContract]
	public class TaskTypeData
	{
		[DataMember(Name = "typeID", EmitDefaultValue = false)]
		public long? TypeID { get; set; }
		[DataMember(Name = "taskTypeName", EmitDefaultValue = false)]
		public string TaskTypeName { get; set; }
		[DataMember(Name = "isDeleted", EmitDefaultValue = false)]
		public bool? IsDeleted { get; set; }
	}

	/// <summary>
	/// Pairs a document's metadata with its file contents; Files has a private setter, so outside
	/// code cannot replace the list.
	/// </summary>
	[DataContract]
	public class WithFilesDocumentData
	{
		[DataMember(Name = "value", EmitDefaultValue = false)]
		public DocumentData Value { get; set; }
		[DataMember(Name = "files", EmitDefaultValue = false)]
		public List<FileContent> Files { get; private set; }
	}

	/// <summary>
	/// Creation body sharing WorkitemData's member names, but without its id, total, tax, audit,
	/// billing stage or reversal fields.
	/// </summary>
	[DataContract]
	public class WorkitemCreateData
	{
		[DataMember(Name = "matterID", EmitDefaultValue = false)]
		public Guid? MatterID { get; set; }
		[DataMember(Name = "workItemTypeID", EmitDefaultValue = false)]
		public int? WorkItemTypeID { get; set; }
		[DataMember(Name = "title", EmitDefaultValue = false)]
		public string Title { get; set; }
		[DataMember(Name = "description", EmitDefaultValue = false)]
		public string Description { get; set; }
		[DataMember(Name = "startTime", EmitDefaultValue = false)]
		public DateTime? StartTime { get; set; }
		[DataMember(Name = "units", EmitDefaultValue = false)]
		public int? Units { get; set; }
		[DataMember(Name = "rate", EmitDefaultValue = false)]
		public double? Rate { get; set; }
		[DataMember(Name = "taxCode", EmitDefaultValue = false)]
		public long? TaxCode { get; set; }
		[DataMember(Name = "billingStatus", EmitDefaultValue = false)]
		public int? BillingStatus { get; set; }
		[DataMember(Name = "adjustedTotal", EmitDefaultValue = false)]
		public double? AdjustedTotal { get; set; }
		[DataMember(Name = "employeeID", EmitDefaultValue = false)]
		public Guid? EmployeeID { get; set; }
		[DataMember(Name = "taskTypeID", EmitDefaultValue = false)]
		public long? TaskTypeID { get; set; }
		[DataMember(Name = "durationTicks", EmitDefaultValue = false)]
		public long? DurationTicks { get; set; }
		[DataMember(Name = "workItemStatus", EmitDefaultValue = false)]
		public int? WorkItemStatus { get; set; }
		[DataMember(Name = "adjustedUnits", EmitDefaultValue = false)]
		public int? AdjustedUnits { get; set; }
		[DataMember(Name = "billAsItemised", EmitDefaultValue = false)]
		public bool? BillAsItemised { get; set; }
	}

	/// <summary>
	/// Full work item record, adding identity, totals, tax, status audit, billing stage and
	/// reversal fields to the creation shape.
	/// </summary>
	[DataContract]
	public class WorkitemData
	{
		[DataMember(Name = "matterID", EmitDefaultValue = false)]
		public Guid? MatterID { get; set; }
		[DataMember(Name = "workItemTypeID", EmitDefaultValue = false)]
		public int? WorkItemTypeID { get; set; }
		[DataMember(Name = "title", EmitDefaultValue = false)]
		public string Title { get; set; }
		[DataMember(Name = "description", EmitDefaultValue = false)]
		public string Description { get; set; }
		[DataMember(Name = "startTime", EmitDefaultValue = false)]
		public DateTime? StartTime { get; set; }
		[DataMember(Name = "units", EmitDefaultValue = false)]
		public int? Units { get; set; }
		[DataMember(Name = "rate", EmitDefaultValue = false)]
		public double? Rate { get; set; }
		[DataMember(Name = "total", EmitDefaultValue = false)]
		public double? Total { get; set; }
		[DataMember(Name = "tax", EmitDefaultValue = false)]
		public double? Tax { get; set; }
		[DataMember(Name = "taxCode", EmitDefaultValue = false)]
		public long? TaxCode { get; set; }
		[DataMember(Name = "billingStatus", EmitDefaultValue = false)]
		public int? BillingStatus { get; set; }
		[DataMember(Name = "adjustedTotal", EmitDefaultValue = false)]
		public double? AdjustedTotal { get; set; }
		[DataMember(Name = "employeeID", EmitDefaultValue = false)]
		public Guid? EmployeeID { get; set; }
		[DataMember(Name = "taskTypeID", EmitDefaultValue = false)]
		public long? TaskTypeID { get; set; }
		[DataMember(Name = "durationTicks", EmitDefaultValue = false)]
		public long? DurationTicks { get; set; }
		[DataMember(Name = "workItemStatus", EmitDefaultValue = false)]
		public int? WorkItemStatus { get; set; }
		[DataMember(Name = "accountID", EmitDefaultValue = false)]
		public long? AccountID { get; set; }
		[DataMember(Name = "statusUpdatedOn", EmitDefaultValue = false)]
		public DateTime? StatusUpdatedOn { get; set; }
		[DataMember(Name = "statusUpdatedBy", EmitDefaultValue = false)]
		public string StatusUpdatedBy { get; set; }
		[DataMember(Name = "adjustedUnits", EmitDefaultValue = false)]
		public int? AdjustedUnits { get; set; }
		[DataMember(Name = "billAsItemised", EmitDefaultValue = false)]
		public bool? BillAsItemised { get; set; }
		[DataMember(Name = "adjustedRate", EmitDefaultValue = false)]
		public double? AdjustedRate { get; set; }
		[DataMember(Name = "billingStageID", EmitDefaultValue = false)]
		public long? BillingStageID { get; set; }
		[DataMember(Name = "billingTaskID", EmitDefaultValue = false)]
		public long? BillingTaskID { get; set; }
		[DataMember(Name = "isReversed", EmitDefaultValue = false)]
		public bool? IsReversed { get; set; }
		[DataMember(Name = "reversesID", EmitDefaultValue = false)]
		public long? ReversesID { get; set; }
		[DataMember(Name = "id", EmitDefaultValue = false)]
		public Guid? Id { get; set; }
		[DataMember(Name = "timestamp", EmitDefaultValue = false)]
		public long? Timestamp { get; set; }
		[DataMember(Name = "createdOn", EmitDefaultValue = false)]
		public DateTime? CreatedOn { get; set; }
		[DataMember(Name = "createdBy", EmitDefaultValue = false)]
		public string CreatedBy { get; set; }
		[DataMember(Name = "lastUpdatedOn", EmitDefaultValue = false)]
		public DateTime? LastUpdatedOn { get; set; }
		[DataMember(Name = "lastUpdatedBy", EmitDefaultValue = false)]
		public string LastUpdatedBy { get; set; }
		[DataMember(Name = "isDeleted", EmitDefaultValue = false)]
		public bool? IsDeleted { get; set; }
		[DataMember(Name = "isSystem", EmitDefaultValue = false)]
		public bool? IsSystem { get; set; }
	}
	
	/// <summary>
	/// Work item query body; status filters are enum-typed here, whereas WorkitemSearchRequest
	/// carries the same filters as plain ints.
	/// </summary>
	[DataContract]
	public class WorkitemQuerySpec
	{
		[DataMember(Name = "workItemStatus", EmitDefaultValue = false)]
		public WorkItemStatusEnum? WorkItemStatus { get; set; }
		[DataMember(Name = "billingStatus", EmitDefaultValue = false)]
		public List<BillingStatusEnum> BillingStatus { get; set; }
		[DataMember(Name = "matterID", EmitDefaultValue = false)]
		public Guid? MatterID { get; set; }
		[DataMember(Name = "employeeID", EmitDefaultValue = false)]
		public Guid? EmployeeID { get; set; }
		[DataMember(Name = "entryDateStart", EmitDefaultValue = false)]
		public DateTime? EntryDateStart { get; set; }
		[DataMember(Name = "entryDateEnd", EmitDefaultValue = false)]
		public DateTime? EntryDateEnd { get; set; }
		/// <summary>
		/// The declared type is int?, so EmitDefaultValue = false drops only null: a PageIndex of 0
		/// is still written, because 0 differs from the nullable default.
		/// </summary>
		[DataMember(Name = "pageIndex", EmitDefaultValue = false)]
		public int? PageIndex { get; set; }
		[DataMember(Name = "pageSize", EmitDefaultValue = false)]
		public int? PageSize { get; set; }
	}

	/// <summary>
	/// Single ShowDeleted flag; false is still serialized, since only null counts as the default
	/// for bool?.
	/// </summary>
	[DataContract]
	public class WorkItemTaskTypeCriteria
	{
		[DataMember(Name = "showDeleted", EmitDefaultValue = false)]
		public bool? ShowDeleted { get; set; }
	}
}
