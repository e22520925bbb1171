/*
 * Describes the full content of a recurring matter: its name, a nested matter, cards, document
 * records, documents, fees, cost recoveries and a creation date; RecurringMatterView nests it
 * under the key recurringMatter.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models {
    [DataContract]
    public class RecurringMatterRecurringMatter {
        [DataMember(Name = "name", EmitDefaultValue = false)]
        public string Name { get; set; }
        [DataMember(Name = "matter", EmitDefaultValue = false)]
        public RecurringMatter Matter { get; set; }
        /// <summary>
        /// A null list is omitted when serialized, but an empty list is not null and is written as
        /// an empty array.
        /// </summary>
        [DataMember(Name = "cards", EmitDefaultValue = false)]
        public List<RecurringMatterCards> Cards { get; set; }
        [DataMember(Name = "documentRecords", EmitDefaultValue = false)]
        public List<RecurringMatterDocument> DocumentRecords { get; set; }
        [DataMember(Name = "documents", EmitDefaultValue = false)]
        public List<RecurringMatterMatterDocument> Documents { get; set; }
        [DataMember(Name = "createDate", EmitDefaultValue = false)]
        public DateTime? CreateDate { get; set; }
        [DataMember(Name = "fees", EmitDefaultValue = false)]
        public List<RecurringMatterFee> Fees { get; set; }
        [DataMember(Name = "costRecoveries", EmitDefaultValue = false)]
        public List<RecurringMatterCostRecovery> CostRecoveries { get; set; }
    }
}
