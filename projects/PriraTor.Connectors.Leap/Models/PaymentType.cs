/*
 * Describes one payment type, identified both by a Guid and by an int ID, together with flags and
 * a day count. OfficeReceiptCreateInitialisationData holds a list of these.
 */
using System;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class PaymentType
    {
        [DataMember(Name = "PaymentTypeGUID", EmitDefaultValue = false)]
        public Guid? PaymentTypeGUID { get; set; }

        [DataMember(Name = "PaymentTypeID", EmitDefaultValue = false)]
        public int? PaymentTypeID { get; set; }

        /// <summary>
        /// SubPaymentTypeID is a separate int? from PaymentTypeID; this class does not combine them
        /// into one key.
        /// </summary>
        [DataMember(Name = "SubPaymentTypeID", EmitDefaultValue = false)]
        public int? SubPaymentTypeID { get; set; }

        [DataMember(Name = "NameFull", EmitDefaultValue = false)]
        public string NameFull { get; set; }

        [DataMember(Name = "AutoChequeNumber", EmitDefaultValue = false)]
        public bool? AutoChequeNumber { get; set; }

        [DataMember(Name = "NeedsBanking", EmitDefaultValue = false)]
        public bool? NeedsBanking { get; set; }

        /// <summary>
        /// ClearanceDays has no range check here, so a zero or negative value passes through
        /// unchanged. An explicit 0 is still written, because only null is skipped.
        /// </summary>
        [DataMember(Name = "ClearanceDays", EmitDefaultValue = false)]
        public int? ClearanceDays { get; set; }

        [DataMember(Name = "Deleted", EmitDefaultValue = false)]
        public bool? Deleted { get; set; }

        [DataMember(Name = "RowVersion", EmitDefaultValue = false)]
        public long? RowVersion { get; set; }

        [DataMember(Name = "AutoEFTNumber", EmitDefaultValue = false)]
        public bool? AutoEFTNumber { get; set; }
    }
}
