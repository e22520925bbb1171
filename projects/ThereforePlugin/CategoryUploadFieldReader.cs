/*
 * Turns a flat list of upload target fields into converted category values, sorting them into
 * plain category fields and table cells before handing each one to a caller-supplied converter.
 * ReadValues builds a private reader and routes every field whose name contains a colon into a
 * table/row/column tree and every other field into a flat map. It then emits the plain fields
 * first and the tables after. Table cells come either from the stored field values or, when a CSV
 * reader is given, from CSV lines, using the stored values as CSV column names. A "Skip Line"
 * column can drop a row and is itself never converted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using PriraTor.Interfaces;
using PriraTor.PluginUtils.Common;
using PriraTor.PluginUtils.Data;
using ThereforePlugin.Therefore;

namespace ThereforePlugin
{
    public class CategoryUploadFieldReader
    {
        /// <summary>
        /// Called once per emitted value; table_caption is null and row_number is 0 for plain
        /// category fields, otherwise they carry the table name and the 1-based position of the
        /// kept row.
        /// </summary>
        public delegate CategoryFieldValue ValueConverterDelegate(string table_caption, int row_number, string column_name, string field_value, string field_type);

        /// <summary>
        /// Reserved column name: in stored rows its value decides whether the row is skipped, and
        /// in CSV mode its value names the CSV column that holds that flag.
        /// </summary>
        private const string SKIP_LINE_COLUMN = "Skip Line";

        private const string TABLE_GROUP = "table";
        private const string ROW_GROUP = "rowno";
        private const string COLUMN_GROUP = "column";

        private class FieldValue
        {
            public string Name { get; }
            public string Type { get; }
            public string TextValue { get; }

            public FieldValue(string name, string type, string text_value)
            {
                Name = name;
                Type = type;
                TextValue = text_value;
            }
        }

        /// <summary>
        /// One table row keyed by column name, compared case-insensitively in the current culture,
        /// so "Price" and "PRICE" collide.
        /// </summary>
        private class TableRow
        {
            public int RowNumber { get; }
            public Dictionary<string, FieldValue> Columns { get; }

            public TableRow(int row_number)
            {
                RowNumber = row_number;
                Columns = new Dictionary<string, FieldValue>(StringComparer.CurrentCultureIgnoreCase);
            }
        }

        /// <summary>
        /// Rows are keyed by the row number parsed from the field name, which need not start at 1
        /// or be contiguous.
        /// </summary>
        private class Table
        { 
            public string Name { get; }
            public Dictionary<int, TableRow> Rows { get; }

            public Table(string name)
            {
                Name = name;
                Rows = new Dictionary<int, TableRow>();
            }
        }

        /// <summary>
        /// Plain, colon-free fields by name, case-insensitive; a duplicate name makes
        /// Dictionary.Add throw during ReadValues.
        /// </summary>
        private Dictionary<string, FieldValue> Fields { get; }

        /// <summary>
        /// Tables keyed by caption, case-insensitive; each Table keeps the caption spelling of the
        /// first field seen for it.
        /// </summary>
        private Dictionary<string, Table> Tables { get; }

        /// <summary>
        /// Matches Caption:Row:Column with no colons inside caption or column and only digits for
        /// the row, e.g. "Items:2:Price" gives table "Items", row 2, column "Price".
        /// </summary>
        private readonly Regex _tableFieldNameRegex = new Regex(string.Format(@"^(?<{0}>[^:]+):(?<{1}>\d+):(?<{2}>[^:]+)$", TABLE_GROUP, ROW_GROUP, COLUMN_GROUP));

        /// <summary>
        /// Private so that instances exist only inside ReadValues.
        /// </summary>
        private CategoryUploadFieldReader()
        { 
            Fields = new Dictionary<string, FieldValue>(StringComparer.CurrentCultureIgnoreCase);
            Tables = new Dictionary<string, Table>(StringComparer.CurrentCultureIgnoreCase);
        }

        private void AppendCategoryField(UploadTargetField field)
        {
            Fields.Add(field.FieldName, new FieldValue(field.FieldName, field.SelectedType, field.Value));
        }

        private void AppendTableRowField(UploadTargetField field)
        {
            // Names such as "a:b" or "Items:x:Price" contain a colon but fail this match, ending
            // the whole read with an exception.
            Match match = _tableFieldNameRegex.Match(field.FieldName);
            if (!match.Success)
            {
                throw new Exception($"Table column field name '{field.FieldName}' is formatted incorrectly, it should be {{TableCaption}}:{{RowNumber}}:{{ColumnName}}");
            }

            string table_caption = match.Groups[TABLE_GROUP].Value;
            int row_number = match.Groups[ROW_GROUP].Value.ForceConvertToInteger(1);
            string column_name = match.Groups[COLUMN_GROUP].Value;

            // Tables and rows are created on first sight, so every stored table holds at least one
            // row, and every row at least one column.
            if (!Tables.TryGetValue(table_caption, out Table table))
            {
                table = new Table(table_caption);
                Tables.Add(table_caption, table);
            }

            if (!table.Rows.TryGetValue(row_number, out TableRow row))
            {
                row = new TableRow(row_number);
                table.Rows.Add(row_number, row);
            }

            // Add throws when the same column appears twice for the same table and row.
            row.Columns.Add(column_name, new FieldValue(column_name, field.SelectedType, field.Value));
        }

        private IEnumerable<CategoryFieldValue> ReadCategoryFields(ValueConverterDelegate value_converter)
        {
            List<CategoryFieldValue> values = new List<CategoryFieldValue>();

            foreach (FieldValue field in Fields.Values)
            {
                Connection.Logger.LogInfoDetail($"Reading field '{field.Name}'; Type='{field.Type}'; Value='{field.TextValue}'");

                // A null caption and row 0 tell the converter this is not a table cell.
                values.Add(value_converter(null, 0, field.Name, field.TextValue, field.Type));
            }

            return values;
        }

        private IEnumerable<CategoryFieldValue> ReadTableFields(Table table, ValueConverterDelegate value_converter)
        {
            List<CategoryFieldValue> values = new List<CategoryFieldValue>();

            // row_pos counts kept rows rather than using RowNumber: rows 1, 3 and 5 with row 3
            // skipped are passed on as positions 1 and 2.
            int row_pos = 1;
            foreach (TableRow row in table.Rows.Values)
            {
                Connection.Logger.LogInfoNormal($"Reading row number {row.RowNumber}");
                if (row.Columns.TryGetValue(SKIP_LINE_COLUMN, out FieldValue skip_line))
                {
                    // Only a true conversion skips, and a skipped row does not advance row_pos.
                    if (skip_line.TextValue.ConvertToBoolean())
                    {
                        Connection.Logger.LogInfoNormal("Skipping row");
                        continue;
                    }
                }
                foreach (FieldValue field in row.Columns.Values)
                {
                    // The skip flag column is left out of the output in every row, skipped or not.
                    if (!field.Name.Equals(SKIP_LINE_COLUMN, StringComparison.CurrentCultureIgnoreCase))
                    {
                        Connection.Logger.LogInfoDetail($"Reading field '{field.Name}'; Type='{field.Type}'; Value='{field.TextValue}'");

                        values.Add(value_converter(table.Name, row_pos, field.Name, field.TextValue, field.Type));
                    }
                }
                row_pos++;
            }

            return values;
        }

        private IEnumerable<CategoryFieldValue> ReadTableFieldsFromCsv(Table table, ValueConverterDelegate value_converter, CsvReader csv_reader)
        {
            // The table always has a row, because AppendTableRowField creates rows only while
            // adding a column, so First below does not throw; only that first row is used and any
            // further stored rows of this table are ignored.
            List<CategoryFieldValue> values = new List<CategoryFieldValue>();

            // use the first row to map CSV columns
            TableRow first_row = table.Rows.Values.First();

            int table_row_pos = 1;
            for (int row_number = 1; row_number < csv_reader.LineCount; ++row_number)
            {
                Connection.Logger.LogInfoNormal($"Reading CSV line {row_number}");
                if (first_row.Columns.TryGetValue(SKIP_LINE_COLUMN, out FieldValue skip_line))
                {
                    // Here the stored value is a CSV column name, and the flag is the cell in that
                    // column on this line.
                    if (csv_reader[row_number].GetColumnValue(skip_line.TextValue).ConvertToBoolean())
                    {
                        Connection.Logger.LogInfoNormal("Skipping row");
                        continue;
                    }
                }
                foreach (FieldValue field in first_row.Columns.Values)
                {
                    if (!field.Name.Equals(SKIP_LINE_COLUMN, StringComparison.CurrentCultureIgnoreCase))
                    {
                        // field.TextValue names the CSV column; the converter receives this line's
                        // cell, not the stored text.
                        string value = csv_reader[row_number].GetColumnValue(field.TextValue);
                        Connection.Logger.LogInfoDetail($"Reading field '{field.Name}'; Type='{field.Type}'; Value='{value}'");

                        values.Add(value_converter(table.Name, table_row_pos, field.Name, value, field.Type));
                    }
                }
                table_row_pos++;
            }

            return values;
        } 

        /// <summary>
        /// Public entry point; with a non-null csv_reader every table is filled from CSV, otherwise
        /// from the stored values.
        /// </summary>
        public static List<CategoryFieldValue> ReadValues(IEnumerable<UploadTargetField> custom_fields, ValueConverterDelegate value_converter, CsvReader csv_reader)
        {
            CategoryUploadFieldReader reader = new CategoryUploadFieldReader();
            // first step is to catagorise custom fields
            foreach (UploadTargetField field in custom_fields)
            {
                // Any colon marks a table cell, so a plain category field name cannot contain one.
                if (field.FieldName.Contains(":"))
                {
                    // this is table-row field
                    reader.AppendTableRowField(field);
                }
                else
                {
                    reader.AppendCategoryField(field);
                }
            }

            List<CategoryFieldValue> values = new List<CategoryFieldValue>();

            // now read the custom field objects
            IEnumerable<CategoryFieldValue> fields = reader.ReadCategoryFields(value_converter);
            values.AddRange(fields);

            // and now read the table objects
            foreach (Table table in reader.Tables.Values)
            {
                Connection.Logger.LogInfoNormal($"Reading table '{table.Name}'");

                if (csv_reader == null)
                {
                    IEnumerable<CategoryFieldValue> table_fields = reader.ReadTableFields(table, value_converter);
                    values.AddRange(table_fields);
                }
                else
                {
                    IEnumerable<CategoryFieldValue> table_fields = reader.ReadTableFieldsFromCsv(table, value_converter, csv_reader);
                    values.AddRange(table_fields);
                }
            }

            return values;
        }
    }
}
