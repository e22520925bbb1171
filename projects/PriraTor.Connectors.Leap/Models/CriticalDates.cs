/*
 * Holds one critical date record whose keys are camel-case (id, name, date) while the C#
 * properties are Pascal-case; the DataMember Name bridges the two. Date is a plain string, so
 * whatever text arrives is kept as it is, and no date parsing or formatting happens here.
 */
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract()]
    public partial class CriticalDate
    {
        [DataMember(Name = "id", EmitDefaultValue = false)]
        public string Id { get; set; }

        [DataMember(Name = "name", EmitDefaultValue = false)]
        public string Name { get; set; }

        [DataMember(Name = "date", EmitDefaultValue = false)]
        public string Date { get; set; }

        [DataMember(Name = "confirmed", EmitDefaultValue = false)]
        public bool? Confirmed { get; set; }

        [DataMember(Name = "confirmStatus", EmitDefaultValue = false)]
        public string ConfirmStatus { get; set; }

        /// <summary>
        /// Order is int?; 0 is serialized and only null is skipped.
        /// </summary>
        [DataMember(Name = "order", EmitDefaultValue = false)]
        public int? Order { get; set; }

        [DataMember(Name = "status", EmitDefaultValue = false)]
        public string Status { get; set; }

        [DataMember(Name = "isConfirmable", EmitDefaultValue = false)]
        public bool? IsConfirmable { get; set; }

        [DataMember(Name = "displayName", EmitDefaultValue = false)]
        public string DisplayName { get; set; }
        
        /// <summary>
        /// CalculationFieldId and CalculationTableId are strings that are dropped when null.
        /// Nothing here checks that they point to an existing field or table.
        /// </summary>
        [DataMember(Name = "calculationFieldId", EmitDefaultValue = false)]
        public string CalculationFieldId { get; set; }

        [DataMember(Name = "calculationTableId", EmitDefaultValue = false)]
        public string CalculationTableId { get; set; }

        [DataMember(Name = "autoCalc", EmitDefaultValue = false)]
        public bool? AutoCalc { get; set; }
    }
}
