/*
 * Middle level of the invoice display tree: a labelled group of line items, held in a section's
 * groups list, with its own fee, disbursement and tax totals. Its keys are camelCase, so this
 * payload's shape differs from the PascalCase ledger models.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace PriraTor.Connectors.Leap.Models
{
	[DataContract]
	public class OfficeInvoiceV2Group
	{
		/// <summary>
		/// Serialized under the capitalised key Items, while every other key in this class is
		/// camelCase; a rename must keep that exact spelling.
		/// </summary>
		[DataMember(Name = "Items", EmitDefaultValue = false)]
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
		/// Totals are nullable doubles, so a null total is omitted from the output but 0 is still
		/// written, because the default of double? is null rather than zero.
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
