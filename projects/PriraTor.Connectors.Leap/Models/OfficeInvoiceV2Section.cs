/*
 * Top block of the invoice display tree. It carries print columns for layout, its own nested
 * groups and loose items, and section-wide totals. Groups and items are separate lists, so a
 * section's lines can be held in either or both.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace PriraTor.Connectors.Leap.Models
{
	[DataContract]
	public class OfficeInvoiceV2Section
	{
		/// <summary>
		/// Print columns are carried per section, so two sections can list different columns.
		/// </summary>
		[DataMember(Name = "printColumns", EmitDefaultValue = false)]
		public List<InvoiceLayoutPrintColumn> PrintColumns { get; set; }

		[DataMember(Name = "groups", EmitDefaultValue = false)]
		public List<OfficeInvoiceV2Group> Groups { get; set; }

		/// <summary>
		/// This key is lowercase items, unlike the capitalised Items key on OfficeInvoiceV2Group,
		/// so the two lists use different wire names.
		/// </summary>
		[DataMember(Name = "items", EmitDefaultValue = false)]
		public List<OfficeInvoiceV2Item> Items { get; set; }

		[DataMember(Name = "lineNumber", EmitDefaultValue = false)]
		public string LineNumber { get; set; }

		[DataMember(Name = "date", EmitDefaultValue = false)]
		public string Date { get; set; }

		[DataMember(Name = "transactionNumber", EmitDefaultValue = false)]
		public string TransactionNumber { get; set; }

		[DataMember(Name = "description", EmitDefaultValue = false)]
		public string Description { get; set; }

		[DataMember(Name = "invoiceItemGUID", EmitDefaultValue = false)]
		public Guid? InvoiceItemGUID { get; set; }

		[DataMember(Name = "expanded", EmitDefaultValue = false)]
		public bool? Expanded { get; set; }

		/// <summary>
		/// Totals are stored fields, not computed from the groups or items, so the sender must fill
		/// them in to match.
		/// </summary>
		[DataMember(Name = "totalIncTax", EmitDefaultValue = false)]
		public double? TotalIncTax { get; set; }

		[DataMember(Name = "totalExTax", EmitDefaultValue = false)]
		public double? TotalExTax { get; set; }

		[DataMember(Name = "totalTax", EmitDefaultValue = false)]
		public double? TotalTax { get; set; }

		[DataMember(Name = "totalFeeIncTax", EmitDefaultValue = false)]
		public double? TotalFeeIncTax { get; set; }

		[DataMember(Name = "totalFeeExTax", EmitDefaultValue = false)]
		public double? TotalFeeExTax { get; set; }

		[DataMember(Name = "totalDisbIncTax", EmitDefaultValue = false)]
		public double? TotalDisbIncTax { get; set; }

		[DataMember(Name = "totalDisbExTax", EmitDefaultValue = false)]
		public double? TotalDisbExTax { get; set; }
	}
}
