/*
 * Holds a matter file number and other references as strings; either is omitted from the JSON when
 * null, while an empty string is still written.
 */
using Newtonsoft.Json;
using System.Runtime.Serialization;
namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class RecurringMatterMatterFile
    {
        #region "Core members"
        [DataMember(Name = "number", EmitDefaultValue = false)]
        public string Number { get; set; }

        [DataMember(Name = "otherRefs", EmitDefaultValue = false)]
        public string OtherRefs { get; set; }
        #endregion
    }
}
