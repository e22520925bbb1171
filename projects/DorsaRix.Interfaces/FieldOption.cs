/*
 * Models a table of selectable field options: a FieldOptions list owns one shared set of named
 * columns and a list of rows, and each FieldOption row stores a value per column. FieldOptions.Add
 * creates a row bound to that list and appends it. Columns must be added to Columns before a row
 * can set or read values by name. The string overloads on a row look the name up in its parent's
 * columns and throw KeyNotFoundException when it is absent.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace DorsaRix.Interfaces
{
    public class FieldOptions : IEnumerable<FieldOption>
    {
        private readonly List<FieldOption> _options;

        public FieldOptions()
        {
            Columns = new FieldOptionColumns();
            _options = new List<FieldOption>();
        }

        public FieldOptionColumns Columns { get; }

        /// <summary>
        /// Yields the same rows as enumerating the object itself, in the order Add appended them.
        /// </summary>
        public IEnumerable<FieldOption> Options => _options;

        public IEnumerator<FieldOption> GetEnumerator()
        {
            return _options.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _options.GetEnumerator();
        }

        //- Mutation methods ----------------

        public FieldOption Add()
        {
            var field_option = new FieldOption(this);

            _options.Add(field_option);

            return field_option;
        }
    }

    public class FieldOptionColumns : IEnumerable<FieldOptionColumn>
    {
        private readonly Dictionary<string, FieldOptionColumn> _columns;

        public FieldOptionColumns()
        {
            // Names compare ignoring case under the current culture, so "Status" and "STATUS"
            // refer to the same column.
            _columns = new Dictionary<string, FieldOptionColumn>(StringComparer.CurrentCultureIgnoreCase);
        }

        //- Mutation methods -------------

        public FieldOptionColumn Add(string column_name)
        {
            var field_option_column = new FieldOptionColumn(column_name);

            // Dictionary.Add throws ArgumentException when a name matching an existing one,
            // ignoring case, is added again.
            _columns.Add(column_name, field_option_column);

            return field_option_column;
        }

        //- Access methods ---------------

        public FieldOptionColumn this[int column_index] => _columns.Values.ElementAt(column_index);

        /// <summary>
        /// Unlike the index form, an unknown name is reported with a KeyNotFoundException that
        /// includes the name; a null name throws ArgumentNullException from TryGetValue.
        /// </summary>
        public FieldOptionColumn this[string column_name]
        {
            get
            {
                if (!_columns.TryGetValue(column_name, out var field_option_column))
                {
                    throw new KeyNotFoundException($"Could not find column: {column_name}");
                }

                return field_option_column;
            }
        }

        //- Enumeration methods ----------

        public IEnumerator<FieldOptionColumn> GetEnumerator()
        {
            return _columns.Values.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class FieldOption
    {
        /// <summary>
        /// Holds only the columns that have been set; a column never set reads back as an empty
        /// string.
        /// </summary>
        private readonly Dictionary<FieldOptionColumn, string> _values;

        public FieldOptions Parent { get; }

        //- Construction -------------------

        public FieldOption(FieldOptions parent)
        {
            Parent = parent ?? throw new ArgumentNullException(nameof(parent));
            _values = new Dictionary<FieldOptionColumn, string>();
        }

        //- Mutation methods ---------------

        public void SetValue(FieldOptionColumn column, string value)
        {
            if (column == null)
            {
                throw new ArgumentNullException(nameof(column));
            }

            // Overwrites an existing value or adds a first one, so setting a column twice keeps
            // only the last value.
            if (_values.ContainsKey(column))
            {
                _values[column] = value;
            }
            else
            {
                _values.Add(column, value);
            }
        }

        public void SetValue(string column_name, string value)
        {
            var column = Parent.Columns[column_name];

            SetValue(column, value);
        }

        //- Access methods ------------------

        public string GetValue(FieldOptionColumn column)
        {
            if (column == null)
            {
                throw new ArgumentNullException(nameof(column));
            }

            // A column that was never set yields "" instead of throwing.
            return _values.TryGetValue(column, out var value)
                       ? value
                       : "";
        }

        public string GetValue(string column_name)
        {
            var column = Parent.Columns[column_name];

            return GetValue(column);
        }
    }
}
