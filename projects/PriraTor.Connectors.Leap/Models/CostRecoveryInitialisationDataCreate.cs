using System.Runtime.Serialization;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.Leap.Models
{ 
    /// <summary>
    /// Lookup data for building a new cost recovery: tax codes, task codes and preferences. Each
    /// list is null when the server leaves it out.
    /// </summary>
    [DataContract]
    public class CostRecoveryInitialisationDataCreate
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
        /// Initializes a new instance of the <see cref="CostRecoveryInitialisationDataCreate" /> class.
        /// </summary>
        public CostRecoveryInitialisationDataCreate() { }
    }
}
