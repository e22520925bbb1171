/*
 * Wraps a disbursement listing reply: an async request id and the DisbursementListing rows, each
 * left null when its key is absent.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class DisbursementsListingResponse
    { 
        [DataMember(Name="AsyncRequestId", EmitDefaultValue=false)]
        public Nullable<Guid> AsyncRequestId { get; set; }
        [DataMember(Name="Disbursements", EmitDefaultValue=false)]
        public List<DisbursementListing> Disbursements { get; set; }
    }
}
