/*
 * Records whether a cost agreement is required and when one was received, and both values stay
 * null when they are unknown.
 */
using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class RecurringMatterCostAgreement
    {
        [DataMember(Name = "required", EmitDefaultValue = false)]
        public bool? Required { get; set; }
        [DataMember(Name = "received", EmitDefaultValue = false)]
        public DateTime? Received { get; set; }
    }
}
