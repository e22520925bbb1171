using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace PriraTor.Connectors.Leap.Models
{
	/// <summary>
	/// Update request for a single invoice. Every member has EmitDefaultValue false, so a property
	/// left null is omitted from the request instead of being sent as null.
	/// </summary>
	[DataContract]
	public class OfficeInvoiceUpdateInvoice
	{

		/// <summary>
		/// Unique identifier for the Invoice
		/// </summary>
		[DataMember(Name = "InvoiceGUID", EmitDefaultValue = false)]
		public Guid? InvoiceGUID { get; set; }

		/// <summary>
		/// Guid of the debtor account which the invoice is issued to
		/// </summary>
		[DataMember(Name = "DebtorCardGUID", EmitDefaultValue = false)]
		public Guid? DebtorCardGUID { get; set; }

		/// <summary>
		/// Name of the debtor which the invoice is issued to
		/// </summary>
		[DataMember(Name = "BillToAddressee", EmitDefaultValue = false)]
		public string BillToAddressee { get; set; }

		/// <summary>
		/// Descriptive text on the invoice for the LAB (Leap Analytics and Billing) system
		/// </summary>
		[DataMember(Name = "Memo", EmitDefaultValue = false)]
		public string Memo { get; set; }

		/// <summary>
		/// Transaction date of the invoice
		/// </summary>
		[DataMember(Name = "TransactionDate", EmitDefaultValue = false)]
		public DateTime? TransactionDate { get; set; }

		/// <summary>
		/// Status of the invoice
		/// </summary>
		[DataMember(Name = "Status", EmitDefaultValue = false)]
		public int? Status { get; set; }

		/// <summary>
		/// Original/Comparison Status of the invoice used for optimistic concurrency checking
		/// </summary>
		[DataMember(Name = "StatusOld", EmitDefaultValue = false)]
		public int? StatusOld { get; set; }

		/// <summary>
		/// The Invoice layout as configured by the user under firm settings
		/// </summary>
		[DataMember(Name = "InvoiceLayoutGUID", EmitDefaultValue = false)]
		public Guid? InvoiceLayoutGUID { get; set; }

		/// <summary>
		/// Flag to indicate if the invoice has been deleted
		/// </summary>
		[DataMember(Name = "Deleted", EmitDefaultValue = false)]
		public int? Deleted { get; set; }

		/// <summary>
		/// Original/Comparison Deleted of the invoice used for optimistic concurrency checking
		/// </summary>
		[DataMember(Name = "DeletedOld", EmitDefaultValue = false)]
		public int? DeletedOld { get; set; }

		/// <summary>
		/// Prefixed invoice numbering.
		/// If blank a null value will be saved on INVOICE for TransactionNumber.
		/// </summary>
		[DataMember(Name = "TransactionNumber", EmitDefaultValue = false)]
		public string TransactionNumber { get; set; }

		/// <summary>
		/// Guid of the MATTER to which the invoice relates
		/// </summary>
		[DataMember(Name = "MatterGUID", EmitDefaultValue = false)]
		public Guid? MatterGUID { get; set; }

		/// <summary>
		/// Invoice due date
		/// </summary>
		[DataMember(Name = "DateDue", EmitDefaultValue = false)]
		public DateTime? DateDue { get; set; }

		/// <summary>
		/// JSON data required for the LAB (Leap Analytics and Billing) system
		/// </summary>
		[DataMember(Name = "LABillingJson", EmitDefaultValue = false)]
		public string LABillingJson { get; set; }

		/// <summary>
		/// Guid of record lock
		/// </summary>
		[DataMember(Name = "InvSemaphoreGUID", EmitDefaultValue = false)]
		public Guid? InvSemaphoreGUID { get; set; }

		/// <summary>
		/// XML items associated with the invoice
		/// </summary>
		[DataMember(Name = "InvoiceXMLItems", EmitDefaultValue = false)]
		public InvoiceXMLItems InvoiceXMLItems { get; set; }

		/// <summary>
		/// Contains the JSON serialized version InvoiceXMLItems
		/// </summary>
		[DataMember(Name = "InvoiceJsonItems", EmitDefaultValue = false)]
		public OfficeInvoiceJSONItems InvoiceJsonItems { get; set; }

		/// <summary>
		/// Row version for optimistic concurrency check
		/// </summary>
		[DataMember(Name = "RowVers", EmitDefaultValue = false)]
		public long? RowVers { get; set; }

		/// <summary>
		/// A list of payment or matter transfer items
		/// </summary>
		[DataMember(Name = "OfficePaymentItems", EmitDefaultValue = false)]
		public List<OfficePaymentItem> OfficePaymentItems { get; set; }

		/// <summary>
		/// A list of journal items for reversing a pre-existing bill via journal
		/// </summary>
		[DataMember(Name = "OfficeDisbJournItems", EmitDefaultValue = false)]
		public List<OfficeDisbJournItem> OfficeDisbJournItems { get; set; }

		/// <summary>
		/// A list of client disbursements
		/// </summary>
		[DataMember(Name = "AnticipatedDisbursements", EmitDefaultValue = false)]
		public List<AnticipatedDisbursement> AnticipatedDisbursements { get; set; }

		/// <summary>
		/// Fee lines to be included on the invoice. Omitted from the request when null.
		/// </summary>
		[DataMember(Name = "Fees", EmitDefaultValue = false)]
		public List<Fee> Fees { get; set; }

		/// <summary>
		/// A list of costs recovery's to be included on the invoice
		/// </summary>
		[DataMember(Name = "CostRecoveries", EmitDefaultValue = false)]
		public List<CostRecovery> CostRecoveries { get; set; }

		/// <summary>
		/// Warning codes the user has acknowledged. The element type is int?, so the list itself
		/// may contain nulls.
		/// </summary>
		[DataMember(Name = "WarningAcknowledgments", EmitDefaultValue = false)]
		public List<int?> WarningAcknowledgments { get; set; }

		/// <summary>
		/// Destination driven via user preferences for usage with a Rapid Pay franchise for a client invoice
		/// </summary>
		[DataMember(Name = "ExternalURL", EmitDefaultValue = false)]
		public string ExternalURL { get; set; }

		/// <summary>
		/// JSON driven content for usage with a Rapid Pay franchise for a client invoice
		/// </summary>
		[DataMember(Name = "ExternalJSON", EmitDefaultValue = false)]
		public string ExternalJSON { get; set; }

		/// <summary>
		/// FunctionGroupId
		/// </summary>
		[DataMember(Name = "FunctionGroupId", EmitDefaultValue = false)]
		public Guid? FunctionGroupId { get; set; }
	}
}
