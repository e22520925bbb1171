/*
 * Data contracts for an address record and its date-bounded settings, binding each property to a
 * camelCase wire name through DataMember. Every member is a string or nullable value with
 * EmitDefaultValue off, so a null member is left out when written and stays null when its key is
 * absent on read. FutureAddressJson carries the address parts, while FutureAddressSettings holds
 * an optional start date, end date and a DefaultAddress string. The two types hold no reference to
 * each other.
 */
using System;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class FutureAddressJson
    {
        /// <summary>
        /// The wire key keeps its double underscore prefix, so here the property name and JSON key
        /// differ by more than casing.
        /// </summary>
        [DataMember(Name = "__className", EmitDefaultValue = false)]
        public string ClassName { get; set; }

        [DataMember(Name = "addressType", EmitDefaultValue = false)]
        public string AddressType { get; set; }

        [DataMember(Name = "propertyBuildingName", EmitDefaultValue = false)]
        public string PropertyBuildingName { get; set; }

        [DataMember(Name = "levelUnitShop", EmitDefaultValue = false)]
        public string LevelUnitShop { get; set; }

        [DataMember(Name = "number", EmitDefaultValue = false)]
        public string Number { get; set; }

        [DataMember(Name = "street", EmitDefaultValue = false)]
        public string Street { get; set; }

        [DataMember(Name = "suburb", EmitDefaultValue = false)]
        public string Suburb { get; set; }

        [DataMember(Name = "state", EmitDefaultValue = false)]
        public string State { get; set; }

        [DataMember(Name = "county", EmitDefaultValue = false)]
        public string County { get; set; }

        [DataMember(Name = "postcode", EmitDefaultValue = false)]
        public string Postcode { get; set; }

        [DataMember(Name = "country", EmitDefaultValue = false)]
        public string Country { get; set; }

        [DataMember(Name = "specialInstructions", EmitDefaultValue = false)]
        public string SpecialInstructions { get; set; }

        /// <summary>
        /// Type and AddressType bind to separate keys, "type" and "addressType", and are stored
        /// independently of each other.
        /// </summary>
        [DataMember(Name = "type", EmitDefaultValue = false)]
        public string Type { get; set; }
    }

    [DataContract]
    public class FutureAddressSettings
    {
        /// <summary>
        /// Either date can be null on its own, and a null date is omitted rather than written as a
        /// default DateTime.
        /// </summary>
        [DataMember(Name = "startDate", EmitDefaultValue = false)]
        public DateTime? StartDate { get; set; }

        [DataMember(Name = "endDate", EmitDefaultValue = false)]
        public DateTime? EndDate { get; set; }

        [DataMember(Name = "defaultAddress", EmitDefaultValue = false)]
        public string DefaultAddress { get; set; }
    }
}
