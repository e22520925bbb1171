/*
 * Holds a registered office address split into special instructions, building name, level or unit,
 * number, street, suburb, county, state and postcode.
 */
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models {
    [DataContract]
    public class RegisteredOfficeJson {
        [DataMember(Name = "specialInstructions", EmitDefaultValue = false)]
        public string SpecialInstructions { get; set; }
        [DataMember(Name = "propertyBuildingName", EmitDefaultValue = false)]
        public string PropertyBuildingName { get; set; }
        [DataMember(Name = "levelUnitShop", EmitDefaultValue = false)]
        public string LevelUnitShop { get; set; }
        /// <summary>
        /// Number and Postcode are strings rather than numbers, so their text is kept as sent,
        /// including any leading zeros; each field left null is omitted on output.
        /// </summary>
        [DataMember(Name = "number", EmitDefaultValue = false)]
        public string Number { get; set; }
        [DataMember(Name = "street", EmitDefaultValue = false)]
        public string Street { get; set; }
        [DataMember(Name = "suburb", EmitDefaultValue = false)]
        public string Suburb { get; set; }
        [DataMember(Name = "county", EmitDefaultValue = false)]
        public string County { get; set; }
        [DataMember(Name = "state", EmitDefaultValue = false)]
        public string State { get; set; }
        [DataMember(Name = "postcode", EmitDefaultValue = false)]
        public string Postcode { get; set; }
    }
}
