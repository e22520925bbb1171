/*
 * Describes one column of an invoice layout print setup, read and written under camelCase keys
 * with null members omitted.
 */
using System.Runtime.Serialization;
using PriraTor.Connectors.Leap.Models;

/// <summary>
/// This class define all the InvoiceLayoutPrintColumn attributes from the Leap Database.
/// </summary>
namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class InvoiceLayoutPrintColumn
    {
        [DataMember(Name = "name", EmitDefaultValue = false)]
        public string Name { get; set; }

        [DataMember(Name = "columnTitle", EmitDefaultValue = false)]
        public string ColumnTitle { get; set; }

        /// <summary>
        /// Display, Total and Average are bool?, so an explicit false is kept on output while an
        /// unset flag is dropped.
        /// </summary>
        [DataMember(Name = "display", EmitDefaultValue = false)]
        public bool? Display { get; set; }

        /// <summary>
        /// ColumnOrder is only carried; nothing here sorts columns, and a column without it has a
        /// null order.
        /// </summary>
        [DataMember(Name = "columnOrder", EmitDefaultValue = false)]
        public int? ColumnOrder { get; set; }

        [DataMember(Name = "listTitle", EmitDefaultValue = false)]
        public string ListTitle { get; set; }

        [DataMember(Name = "format", EmitDefaultValue = false)]
        public string Format { get; set; }

        [DataMember(Name = "dataType", EmitDefaultValue = false)]
        public string DataType { get; set; }

        [DataMember(Name = "total", EmitDefaultValue = false)]
        public bool? Total { get; set; }

        [DataMember(Name = "average", EmitDefaultValue = false)]
        public bool? Average { get; set; }
    }
}
