/*
 * Holds a field option table's columns in the order they were added and finds a column by name,
 * ignoring case. A name that matches no column throws KeyNotFoundException.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace PriraTor.Connectors.MelriDex.Library
{
    /// <summary>
    /// The columns of a field's options, in order; names match without case.
    /// </summary>
    public class FieldOptionColumns : IEnumerable<FieldOptionColumn>
    {
        private readonly List<FieldOptionColumn> _columns = new List<FieldOptionColumn>();

        public FieldOptionColumn Add(string column_name)
        {
            var column = new FieldOptionColumn(column_name);
            _columns.Add(column);
            return column;
        }

        /// <summary>
        /// Adding the same name twice keeps both columns, but lookup always returns the first one,
        /// so values set through that name land on it.
        /// </summary>
        public FieldOptionColumn this[string column_name] =>
            _columns.Find(column => string.Equals(column.Name, column_name, StringComparison.CurrentCultureIgnoreCase))
            ?? throw new KeyNotFoundException($"Could not find column: {column_name}");

        public IEnumerator<FieldOptionColumn> GetEnumerator() => _columns.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
