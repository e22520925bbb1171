using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    /// <summary>
    /// Order and DisplaySequence are separate values, and nothing here makes them agree.
    /// </summary>
    [DataContract]
    public class RecurringMatterCards
    {
        /// <summary>
        /// TableTableId is expected to match Table.TableId when both are present.
        /// </summary>
        [DataMember(Name = "tableTableId", EmitDefaultValue = false)]
        public string TableTableId { get; set; }
        [DataMember(Name = "order", EmitDefaultValue = false)]
        public int? Order { get; set; }
        /// <summary>
        /// The wire name "default" is a C# keyword, which is why the property is capitalised.
        /// </summary>
        [DataMember(Name = "default", EmitDefaultValue = false)]
        public bool? Default { get; set; }
        [DataMember(Name = "recordId", EmitDefaultValue = false)]
        public Guid? RecordId { get; set; }
        [DataMember(Name = "displaySequence", EmitDefaultValue = false)]
        public int? DisplaySequence { get; set; }
        /// <summary>
        /// Most cases this is references a type of card like debtor, bank, client. Also supports custom lists like client contacts, bank contacts, debtor contacts. 
        /// </summary>
        [DataMember(Name = "table", EmitDefaultValue = false)]
        public RecurringMatterCardTable Table { get; set; }
        /// <summary>
        /// Used to indicate which external party is it associated with like a debtor name.  Using this reference, the external party can derive and draw what matters are associated with them. 
        /// </summary>
        [DataMember(Name = "reference", EmitDefaultValue = false)]
        public string Reference { get; set; }
    }
}
