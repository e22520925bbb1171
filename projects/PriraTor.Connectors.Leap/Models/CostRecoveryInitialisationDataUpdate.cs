using System.Runtime.Serialization;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.Leap.Models
{ 
    /// <summary>
    /// The same lookup data as the create form, plus the existing CostRecovery read model that the
    /// update starts from. Its CostRecovery member is null when absent, so an update form must
    /// check for null before reading it.
    /// </summary>
    [DataContract]
    public class CostRecoveryInitialisationDataUpdate
    {
        /// <summary>
        /// Gets or Sets TaxCodeList
        /// </summary>
        [DataMember(Name="TaxCodeList", EmitDefaultValue=false)]
        public List<TaxCode> TaxCodeList { get; set; }

        /// <summary>
        /// Gets or Sets TaskCodeList
        /// </summary>
        [DataMember(Name="TaskCodeList", EmitDefaultValue=false)]
        public List<TaskCodeCostRecovery> TaskCodeList { get; set; }

        /// <summary>
        /// Gets or Sets Preferences
        /// </summary>
        [DataMember(Name="Preferences", EmitDefaultValue=false)]
        public CostRecoveryPreferences Preferences { get; set; }

        /// <summary>
        /// Gets or Sets CostRecovery
        /// </summary>
        [DataMember(Name="CostRecovery", EmitDefaultValue=false)]
        public CostRecoveryReadModel CostRecovery { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="CostRecoveryInitialisationDataUpdate" /> class.
        /// </summary>
        public CostRecoveryInitialisationDataUpdate() { }
    }
}
