/*
 * Root of the invoice display tree, holding the sections whose groups and items carry the
 * printable invoice lines, in list order.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace PriraTor.Connectors.Leap.Models
{
	[DataContract]
	public class OfficeInvoiceV2InvoiceDisplayItems
	{
		[DataMember(Name = "sections", EmitDefaultValue = false)]
		public List<OfficeInvoiceV2Section> Sections { get; set; }
	}
}
