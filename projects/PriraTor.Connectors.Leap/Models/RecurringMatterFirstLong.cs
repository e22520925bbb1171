/*
 * Pairs a text value with a nullable canTrust flag; false is still written, and only null is
 * dropped.
 */
using Newtonsoft.Json;
using System.Runtime.Serialization;
namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class RecurringMatterFirstLong
    {
        #region "Core members"
        [DataMember(Name = "canTrust", EmitDefaultValue = false)]
        public bool? CanTrust { get; set; }

        [DataMember(Name = "value", EmitDefaultValue = false)]
        public string Value { get; set; }
        #endregion
    }
}
