/*
 * Wraps the single nullable enabled flag of a recurring matter's access control.
 */
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class RecurringMatterACL
    {
        [DataMember(Name = "enabled", EmitDefaultValue = false)]
        public bool? Enabled { get; set; }
    }
}
