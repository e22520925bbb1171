/*
 * Tax code reference on an invoice line, pairing the code's guid with its text value; each part is
 * omitted when null.
 */
using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace PriraTor.Connectors.Leap.Models
{
	[DataContract]
	public class OfficeInvoiceV2TaxCode
	{
		[DataMember(Name = "guid", EmitDefaultValue = false)]
		public Guid? Guid { get; set; }

		[DataMember(Name = "value", EmitDefaultValue = false)]
		public string Value { get; set; }
	}
}
