/*
 * Holds four preference values of mixed types: a GUID, a string prefix, a bool? flag and an int?
 * status. Each is left out of the output only when null, so PayTypeDetailsEnforce = false is still
 * written as false.
 */
using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class TrustReceiptInitPreference
    {
        [DataMember(Name = "TrustBankAccountGUID", EmitDefaultValue = false)]
        public Guid? TrustBankAccountGUID { get; set; }
        
        [DataMember(Name = "EFTNumberPrefix", EmitDefaultValue = false)]
        public string EFTNumberPrefix { get; set; }
        
        [DataMember(Name = "PayTypeDetailsEnforce", EmitDefaultValue = false)]
        public bool? PayTypeDetailsEnforce { get; set; }
        
        [DataMember(Name = "RapidPayVerificationStatus", EmitDefaultValue = false)]
        public int? RapidPayVerificationStatus { get; set; }
    }
}
