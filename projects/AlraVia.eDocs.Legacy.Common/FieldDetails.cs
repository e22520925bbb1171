/*
 * Holds one column's name, field type, maximum length and read-only flag as plain settable
 * properties.
 */
namespace PriraTor.Connectors.AlraVia.eDocs
{
    public class FieldDetails
    {
        public string ColumnName { get; set; }

        public FieldTypes ColumnType { get; set; }

        public int ColumnMaxLength { get; set; }

        public bool ColumnReadOnly { get; set; }
    }
}
