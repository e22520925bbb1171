/*
 * One index value for a new document: an empty TableCaption marks a plain field, otherwise
 * RowNumber, counted from 1, picks the table row.
 */
namespace ThereforePlugin.Therefore
{
    public class CategoryFieldValue
    {
        public string TableCaption { get; set; }
        public int RowNumber { get; set; }
        public string ColumnName { get; set; }
        public CategoryFieldTypes FieldType { get; set; }
        public object FieldValue { get; set; }
    }
}
