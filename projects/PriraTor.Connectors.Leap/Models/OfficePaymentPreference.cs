/*
 * Holds office-payment preference values: a bank account, an EFT number prefix, a GST tax code and
 * a flag, each an optional data-contract member omitted when null.
 */
using System;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class OfficePaymentPreference
    {
        [DataMember(Name = "OfficeBankAccountGUID", EmitDefaultValue = false)]
        public Nullable<Guid> OfficeBankAccountGUID { get; set; }

        [DataMember(Name = "EFTNumberPrefix", EmitDefaultValue = false)]
        public string EFTNumberPrefix { get; set; }

        [DataMember(Name = "GSTTaxCodeGUID", EmitDefaultValue = false)]
        public Nullable<Guid> GSTTaxCodeGUID { get; set; }

        /// <summary>
        /// A false value is still written, and only null is dropped.
        /// </summary>
        [DataMember(Name = "PayTypeDetailsEnforce", EmitDefaultValue = false)]
        public Nullable<bool> PayTypeDetailsEnforce { get; set; }
    }
}
