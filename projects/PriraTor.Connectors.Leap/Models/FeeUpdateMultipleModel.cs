/*
 * Carries a batch fee update. FeeList names the fees by identifier and row version, and the
 * remaining members are sent alongside that list. Each member is left out of the payload while it
 * is null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class FeeUpdateMultipleModel
    {
        /// <summary>
        /// A null list is omitted, but an empty list is not null and is written as an empty
        /// collection.
        /// </summary>
        [DataMember(Name = "FeeList", EmitDefaultValue = false)]
        public List<FeeUpdateMultipleItemModel> FeeList { get; set; }
        [DataMember(Name = "MatterGUID", EmitDefaultValue = false)]
        public Guid? MatterGUID { get; set; }
        [DataMember(Name = "TaskCodeGUID", EmitDefaultValue = false)]
        public Guid? TaskCodeGUID { get; set; }
        [DataMember(Name = "TaxCodeGUID", EmitDefaultValue = false)]
        public Guid? TaxCodeGUID { get; set; }
        [DataMember(Name = "Deleted", EmitDefaultValue = false)]
        public bool? Deleted { get; set; }
        [DataMember(Name = "DeletedDate", EmitDefaultValue = false)]
        public DateTime? DeletedDate { get; set; }
        [DataMember(Name = "BillingMode", EmitDefaultValue = false)]
        public int? BillingMode { get; set; }
        [DataMember(Name = "WorkDoneByStaffGUID", EmitDefaultValue = false)]
        public Guid? WorkDoneByStaffGUID { get; set; }
        [DataMember(Name = "MatterSourceList", EmitDefaultValue = false)]
        public List<MatterSourceList> MatterSourceList { get; set; }
        /// <summary>
        /// WarningAcknowledgments is a list of int?, so individual entries may be null; only a null
        /// list as a whole is dropped from the payload.
        /// </summary>
        [DataMember(Name = "WarningAcknowledgments", EmitDefaultValue = false)]
        public List<int?> WarningAcknowledgments { get; set; }
    }
}
