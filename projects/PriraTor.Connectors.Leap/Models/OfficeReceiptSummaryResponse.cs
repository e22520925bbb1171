/*
 * Pairs an AsyncRequestId with a list of OfficeReceiptSummary rows. Either may be null when its
 * key is absent from the JSON, so check both.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class OfficeReceiptSummaryResponse
    {
        [DataMember(Name = "AsyncRequestId", EmitDefaultValue = false)]
        public Guid? AsyncRequestId { get; set; }

        [DataMember(Name = "OfficeReceipts", EmitDefaultValue = false)]
        public List<OfficeReceiptSummary> OfficeReceipts { get; set; }
    }
}
