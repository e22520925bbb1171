/*
 * Represents one definable table entry of a recurring matter: its id, ordering values,
 * description, a record id and a nested list of field id and value pairs read into
 * RecurringMatterField objects.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class RecurringMatterDefinableTable
    {
        #region "Core members"
        [DataMember(Name = "definableTableId", EmitDefaultValue = false)]
        public string DefinableTableId { get; set; }

        [DataMember(Name = "order", EmitDefaultValue = false)]
        public int? Order { get; set; }

        /// <summary>
        /// The wire key default comes from the Name string, so the C# property can carry a
        /// different name.
        /// </summary>
        [DataMember(Name = "default", EmitDefaultValue = false)]
        public bool? Default { get; set; }

        [DataMember(Name = "displaySequence", EmitDefaultValue = false)]
        public int? DisplaySequence { get; set; }

        [DataMember(Name = "description", EmitDefaultValue = false)]
        public string Description { get; set; }

        /// <summary>
        /// A null Fields list is omitted, while an empty one is written as [].
        /// </summary>
        [DataMember(Name = "fields", EmitDefaultValue = false)]
        public List<RecurringMatterField> Fields { get; set; }

        [DataMember(Name = "recordId", EmitDefaultValue = false)]
        public Guid? RecordId { get; set; }
        #endregion
    }
}
