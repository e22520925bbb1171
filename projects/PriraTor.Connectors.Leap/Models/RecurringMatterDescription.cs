/*
 * Groups two description strings with a nested FirstLong object. When FirstLong is null, the whole
 * firstLong key is left out of the JSON.
 */
using Newtonsoft.Json;
using System.Runtime.Serialization;
namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class RecurringMatterDescription
    {
        #region "Core members"
        [DataMember(Name = "first", EmitDefaultValue = false)]
        public string First { get; set; }

        [DataMember(Name = "second", EmitDefaultValue = false)]
        public string Second { get; set; }

        [DataMember(Name = "firstLong", EmitDefaultValue = false)]
        public RecurringMatterFirstLong FirstLong { get; set; }
        #endregion
    }
}
