/*
 * Pairs one custom field id with its stored value, a user value and a display position, each
 * optional in the JSON.
 */
using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;
namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class RecurringMatterCustomField
    {
        #region "Core members"
        /// <summary>
        /// FieldId is a Guid? while Value and UserValue are free strings, so only the id must have
        /// a valid format on read.
        /// </summary>
        [DataMember(Name = "fieldId", EmitDefaultValue = false)]
        public Guid? FieldId { get; set; }

        [DataMember(Name = "value", EmitDefaultValue = false)]
        public string Value { get; set; }

        [DataMember(Name = "userValue", EmitDefaultValue = false)]
        public string UserValue { get; set; }

        [DataMember(Name = "displaySequence", EmitDefaultValue = false)]
        public int? DisplaySequence { get; set; }
        #endregion
    }
}
