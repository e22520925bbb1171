/*
 * Response envelope that pairs an optional async tracking id with a list of invoice summaries;
 * each member is left out of the serialized output when it is null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace PriraTor.Connectors.Leap.Models
{
	[DataContract]
	public class OfficeInvoiceSummaryResponse
	{
		/// <summary>
		/// Tracking guid returned from an async method
		/// </summary>
		[DataMember(Name = "AsyncRequestId", EmitDefaultValue = false)]
		public Guid? AsyncRequestId { get; set; }

		[DataMember(Name = "OfficeInvoices", EmitDefaultValue = false)]
		public List<OfficeInvoiceSummary> OfficeInvoices { get; set; }
	}
}
