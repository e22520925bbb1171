/*
 * Leaf line of the invoice display tree, found either directly in a section's items or inside a
 * group's Items. One class covers several kinds of line, such as time entries, cost recoveries,
 * payment items, anticipated disbursements and disbursement journals, each with its own guid, plus
 * te- and cr-prefixed detail fields. Every member is nullable and written only when set, so fields
 * left null for a given line are absent from the JSON.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace PriraTor.Connectors.Leap.Models
{
	[DataContract]
	public class OfficeInvoiceV2Item
	{
		/// <summary>
		/// The line number is text, so sorting by it is lexical: "10" sorts before "2".
		/// </summary>
		[DataMember(Name = "lineNumber", EmitDefaultValue = false)]
		public string LineNumber { get; set; }

		/// <summary>
		/// The date is kept as a plain string rather than a DateTime, so deserialization does no
		/// date parsing or time-zone conversion.
		/// </summary>
		[DataMember(Name = "date", EmitDefaultValue = false)]
		public string Date { get; set; }

		[DataMember(Name = "transactionNumber", EmitDefaultValue = false)]
		public string TransactionNumber { get; set; }

		[DataMember(Name = "description", EmitDefaultValue = false)]
		public string Description { get; set; }

		[DataMember(Name = "invoiceItemGUID", EmitDefaultValue = false)]
		public Guid? InvoiceItemGUID { get; set; }

		/// <summary>
		/// For a nullable double, only null is the default, so a 0 amount is still written and a
		/// null amount is dropped.
		/// </summary>
		[DataMember(Name = "amountIncTax", EmitDefaultValue = false)]
		public double? AmountIncTax { get; set; }

		[DataMember(Name = "amountExTax", EmitDefaultValue = false)]
		public double? AmountExTax { get; set; }

		[DataMember(Name = "amountTax", EmitDefaultValue = false)]
		public double? AmountTax { get; set; }

		[DataMember(Name = "amountFeeIncTax", EmitDefaultValue = false)]
		public double? AmountFeeIncTax { get; set; }

		[DataMember(Name = "amountFeeExTax", EmitDefaultValue = false)]
		public double? AmountFeeExTax { get; set; }

		[DataMember(Name = "amountDisbIncTax", EmitDefaultValue = false)]
		public double? AmountDisbIncTax { get; set; }

		[DataMember(Name = "amountDisbExTax", EmitDefaultValue = false)]
		public double? AmountDisbExTax { get; set; }

		/// <summary>
		/// Each source guid is independent and nullable; nothing in this class enforces that only
		/// one of them is set.
		/// </summary>
		[DataMember(Name = "timeEntryGUID", EmitDefaultValue = false)]
		public Guid? TimeEntryGUID { get; set; }

		[DataMember(Name = "costRecoveryGUID", EmitDefaultValue = false)]
		public Guid? CostRecoveryGUID { get; set; }

		[DataMember(Name = "paymentItemGUID", EmitDefaultValue = false)]
		public Guid? PaymentItemGUID { get; set; }

		[DataMember(Name = "anticipatedDisbursementGUID", EmitDefaultValue = false)]
		public Guid? AnticipatedDisbursementGUID { get; set; }

		[DataMember(Name = "disbursementJournalGUID", EmitDefaultValue = false)]
		public Guid? DisbursementJournalGUID { get; set; }

		[DataMember(Name = "payItemPayToAddressee", EmitDefaultValue = false)]
		public string PayItemPayToAddressee { get; set; }

		/// <summary>
		/// Fee quantity is a double and can be fractional, while CrQuantity below is an int.
		/// </summary>
		[DataMember(Name = "feeQuantity", EmitDefaultValue = false)]
		public double? FeeQuantity { get; set; }

		[DataMember(Name = "feeAmountPerItem", EmitDefaultValue = false)]
		public double? FeeAmountPerItem { get; set; }

		/// <summary>
		/// Elapsed time appears as text, decimal hours and whole units. Nothing here keeps these
		/// consistent: 90 minutes at 6 minutes per unit gives 15 units and 1.5 hours, and the
		/// sender must set all of them.
		/// </summary>
		[DataMember(Name = "teElapsedTime", EmitDefaultValue = false)]
		public string TeElapsedTime { get; set; }

		[DataMember(Name = "teElapsedHours", EmitDefaultValue = false)]
		public double? TeElapsedHours { get; set; }

		[DataMember(Name = "teElapsedUnits", EmitDefaultValue = false)]
		public int? TeElapsedUnits { get; set; }

		[DataMember(Name = "teMinutesPerUnit", EmitDefaultValue = false)]
		public int? TeMinutesPerUnit { get; set; }

		[DataMember(Name = "teRatePerHourExTax", EmitDefaultValue = false)]
		public double? TeRatePerHourExTax { get; set; }

		[DataMember(Name = "teFeeWorkDoneByStaffInitials", EmitDefaultValue = false)]
		public string TeFeeWorkDoneByStaffInitials { get; set; }

		[DataMember(Name = "teFeeWorkDoneByStaffName", EmitDefaultValue = false)]
		public string TeFeeWorkDoneByStaffName { get; set; }

		[DataMember(Name = "teFeeAttributeWorkToStaffInitials", EmitDefaultValue = false)]
		public string TeFeeAttributeWorkToStaffInitials { get; set; }

		[DataMember(Name = "teFeeAttributeWorkToStaffName", EmitDefaultValue = false)]
		public string TeFeeAttributeWorkToStaffName { get; set; }

		[DataMember(Name = "crQuantity", EmitDefaultValue = false)]
		public int? CrQuantity { get; set; }

		[DataMember(Name = "crAmountPerItem", EmitDefaultValue = false)]
		public double? CrAmountPerItem { get; set; }

		[DataMember(Name = "payItemAdCrPayToSupplierName", EmitDefaultValue = false)]
		public string PayItemAdCrPayToSupplierName { get; set; }

		/// <summary>
		/// Original amounts sit beside the current Amount fields as separate values, with no link
		/// kept between the two sets.
		/// </summary>
		[DataMember(Name = "originalAmountIncTax", EmitDefaultValue = false)]
		public double? OriginalAmountIncTax { get; set; }

		[DataMember(Name = "originalAmountExTax", EmitDefaultValue = false)]
		public double? OriginalAmountExTax { get; set; }

		[DataMember(Name = "originalAmountTax", EmitDefaultValue = false)]
		public double? OriginalAmountTax { get; set; }

		/// <summary>
		/// The tax code is a nested object holding both a guid and a value, and it is omitted
		/// entirely when null.
		/// </summary>
		[DataMember(Name = "taxCode", EmitDefaultValue = false)]
		public OfficeInvoiceV2TaxCode TaxCode { get; set; }

		/// <summary>
		/// This sequence number is a string while ItemSequenceNumber is an int, so comparing the
		/// two needs a conversion.
		/// </summary>
		[DataMember(Name = "absoluteSequenceNumber", EmitDefaultValue = false)]
		public string AbsoluteSequenceNumber { get; set; }

		[DataMember(Name = "itemSequenceNumber", EmitDefaultValue = false)]
		public int? ItemSequenceNumber { get; set; }

		/// <summary>
		/// A null list is omitted, but an empty list is not the default value and is still written
		/// as [].
		/// </summary>
		[DataMember(Name = "taxSplits", EmitDefaultValue = false)]
		public List<TaxSplitLADSOC> TaxSplits { get; set; }
	}
}
