/*
 * Wraps one SplitLADSOC under the JSON key split; when Split is null, EmitDefaultValue = false
 * leaves the key out entirely.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    /// <summary>
    /// Tax Split
    /// </summary>
    public class TaxSplitLADSOC
    {
        /// <summary>
        /// TaxSplitLADS
        /// </summary>
        [DataMember(Name = "split", EmitDefaultValue = false)]
        public SplitLADSOC Split { get; set; }
    }
}
