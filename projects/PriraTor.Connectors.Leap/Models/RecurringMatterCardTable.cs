/*
 * Describes the table a recurring matter card refers to: its title, layout and table ids,
 * description and field list, under camelCase wire names. Each member is omitted from output when
 * null.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class RecurringMatterCardTable
    {
        [DataMember(Name = "title", EmitDefaultValue = false)]
        public string Title { get; set; }
        [DataMember(Name = "layoutId", EmitDefaultValue = false)]
        public string LayoutId { get; set; }
        [DataMember(Name = "tableId", EmitDefaultValue = false)]
        public string TableId { get; set; }
        [DataMember(Name = "description", EmitDefaultValue = false)]
        public string Description { get; set; }
        /// <summary>
        /// A null list is omitted from the output, while an empty list is still written.
        /// </summary>
        [DataMember(Name = "fields", EmitDefaultValue = false)]
        public List<RecurringMatterField> Fields { get; set; }
    }
}
