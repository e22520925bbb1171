/*
 * Describes one critical date of a recurring matter as nullable values keyed by camelCase JSON
 * names. A property left null is omitted when serialized, and it stays null when its key is
 * missing on read.
 */
using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;
namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class RecurringMatterCriticalDate
    {
        #region "Core members"
        [DataMember(Name = "criticalDateId", EmitDefaultValue = false)]
        public string CriticalDateId { get; set; }

        [DataMember(Name = "name", EmitDefaultValue = false)]
        public string Name { get; set; }

        [DataMember(Name = "displayName", EmitDefaultValue = false)]
        public string DisplayName { get; set; }

        [DataMember(Name = "valueFieldId", EmitDefaultValue = false)]
        public string ValueFieldId { get; set; }

        [DataMember(Name = "confirmedField", EmitDefaultValue = false)]
        public string ConfirmedField { get; set; }

        /// <summary>
        /// The default of bool? is null, so false is still written and only an unset flag
        /// disappears from the output. This keeps false and missing distinguishable.
        /// </summary>
        [DataMember(Name = "isConfirmable", EmitDefaultValue = false)]
        public bool? IsConfirmable { get; set; }

        [DataMember(Name = "status", EmitDefaultValue = false)]
        public string Status { get; set; }

        [DataMember(Name = "confirmStatus", EmitDefaultValue = false)]
        public string ConfirmStatus { get; set; }

        [DataMember(Name = "compPercent", EmitDefaultValue = false)]
        public int? CompPercent { get; set; }

        [DataMember(Name = "order", EmitDefaultValue = false)]
        public int? Order { get; set; }

        [DataMember(Name = "jsName", EmitDefaultValue = false)]
        public string JsName { get; set; }

        /// <summary>
        /// Value is a DateTime?, so a JSON string that cannot be read as a date makes
        /// deserialization fail instead of being kept as text, unlike the string fields.
        /// </summary>
        [DataMember(Name = "value", EmitDefaultValue = false)]
        public DateTime? Value { get; set; }

        [DataMember(Name = "confirmed", EmitDefaultValue = false)]
        public bool? Confirmed { get; set; }
        #endregion
    }
}
