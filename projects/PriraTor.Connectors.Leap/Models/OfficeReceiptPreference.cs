/*
 * Holds three preference values delivered inside OfficeReceiptCreateInitialisationData. A false
 * PayTypeDetailsEnforce is still serialised, because only null is skipped.
 */
using System;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class OfficeReceiptPreference
    {
        [DataMember(Name = "OfficeBankAccountGUID", EmitDefaultValue = false)]
        public Guid? OfficeBankAccountGUID { get; set; }

        [DataMember(Name = "PayTypeDetailsEnforce", EmitDefaultValue = false)]
        public bool? PayTypeDetailsEnforce { get; set; }

        [DataMember(Name = "RapidPayVerificationStatus", EmitDefaultValue = false)]
        public int? RapidPayVerificationStatus { get; set; }
    }
}
