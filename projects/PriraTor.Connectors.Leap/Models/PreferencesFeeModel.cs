/*
 * Holds the fee-related preference values (seconds per unit, the tax-free flag and two tax code
 * ids), each nullable and omitted from output when unset.
 */
using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class PreferencesFeeModel
    {
        /// <summary>
        /// Uses the same int? shape as Preferences.SecondsPerUnit, but the two are separate
        /// contracts, and nothing here copies one into the other.
        /// </summary>
        [DataMember(Name = "FeeSecondsPerUnit", EmitDefaultValue = false)]
        public int? FeeSecondsPerUnit { get; set; }
        [DataMember(Name = "MatterTaxFree", EmitDefaultValue = false)]
        public bool? MatterTaxFree { get; set; }
        [DataMember(Name = "GSTTaxCodeId", EmitDefaultValue = false)]
        public Guid? GSTTaxCodeId { get; set; }
        [DataMember(Name = "FRETaxCodeId", EmitDefaultValue = false)]
        public Guid? FRETaxCodeId { get; set; }
    }
}
