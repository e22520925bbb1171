using System.Collections.Generic;

namespace PriraTor.Connectors.MelriDex.Library
{
    /// <summary>
    /// One option (row) of a field's options; a column it has no value in reads as empty.
    /// </summary>
    public class FieldOption
    {
        private readonly Dictionary<FieldOptionColumn, string> _values = new Dictionary<FieldOptionColumn, string>();

        public FieldOption(FieldOptions parent)
        {
            Parent = parent;
        }

        public FieldOptions Parent { get; }

        public void SetValue(string column_name, string value)
        {
            _values[Parent.Columns[column_name]] = value;
        }

        public string GetValue(FieldOptionColumn column)
        {
            return _values.TryGetValue(column, out var value) ? value : "";
        }

        public string GetValue(string column_name)
        {
            return GetValue(Parent.Columns[column_name]);
        }
    }
}
