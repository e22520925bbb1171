/*
 * Wraps a single nullable count of seconds, mapped to the JSON member "Seconds".
 */
#pragma warning disable CS1591

namespace PriraTor.Connectors.Leap.ApiClients.Models
{
    using System.Runtime.Serialization;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    using System.ComponentModel.DataAnnotations;
    using System.Numerics;

    /// <summary>
    /// Only null is dropped on output: a Seconds of 0 is still written, because the default of int?
    /// is null.
    /// </summary>
    [DataContract]
    public class BillingUnit {
        /// <summary>
        /// Gets or Sets Seconds
        /// </summary>
        [DataMember(Name="Seconds", EmitDefaultValue=false)]
        public int? Seconds { get; set; }
    }
}
