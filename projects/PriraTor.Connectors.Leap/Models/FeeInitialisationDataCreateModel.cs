using System.Runtime.Serialization;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace PriraTor.Connectors.Leap.Models
{
    /// <summary>
    /// FeeInitialisationDataCreateModel
    /// </summary>
    [DataContract]
    public class FeeInitialisationDataCreateModel
    {
        /// <summary>
        /// Gets or Sets TaxCodeList
        /// </summary>
        [DataMember(Name = "TaxCodeList", EmitDefaultValue = false)]
        public List<TaxCode> TaxCodeList { get; set; }
        /// <summary>
        /// Gets or Sets TaskCodeList
        /// </summary>
        [DataMember(Name = "TaskCodeList", EmitDefaultValue = false)]
        public List<TaskCodeFee> TaskCodeList { get; set; }
        /// <summary>
        /// Gets or Sets BillingUnitList
        /// </summary>
        [DataMember(Name = "BillingUnitList", EmitDefaultValue = false)]
        public List<BillingUnit> BillingUnitList { get; set; }
        /// <summary>
        /// Gets or Sets Preferences
        /// </summary>
        [DataMember(Name = "Preferences", EmitDefaultValue = false)]
        public PreferencesFeeModel Preferences { get; set; }
        /// <summary>
        /// Gets or Sets MatterInfo
        /// </summary>
        [DataMember(Name = "MatterInfo", EmitDefaultValue = false)]
        public MatterInfoInitializationData MatterInfo { get; set; }
        /// <summary>
        /// Gets or Sets SpecialFees
        /// </summary>
        [DataMember(Name = "SpecialFees", EmitDefaultValue = false)]
        public List<InitialisationSpecialFee> SpecialFees { get; set; }

        /// <summary>
        /// Gets or Sets ExternalAccountingPlatform
        /// </summary>
        [DataMember(Name = "ExternalAccountingPlatform", EmitDefaultValue = false)]
        public int? ExternalAccountingPlatform { get; set; }
    }
}
