/*
 * Maps a bool to one of two configurable cursors and back for XAML bindings.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;

namespace PriraTor.UI.Wpf.Framework.Converters
{
    [ValueConversion(typeof(bool), typeof(Cursor))]
    public class BooleanToCursorConverter : IValueConverter
    {
        public Cursor TrueValue { get; set; }
        public Cursor FalseValue { get; set; }

        public object Convert(object value, Type target_type, object parameter, CultureInfo culture)
        {
            // Non-bool input, including null, yields null rather than either cursor.
            if (value is bool valBool)
                return valBool ? TrueValue : FalseValue;

            return null;
        }

        public object ConvertBack(object value, Type target_type, object parameter, CultureInfo culture)
        {
            if (value is Cursor valCursor)
            {
                // Matching is by reference, so only the exact Cursor instances assigned to
                // TrueValue or FalseValue map back; an equal but distinct cursor, or any other
                // value, yields null.
                if (ReferenceEquals(valCursor, TrueValue))
                    return true;
                else if (ReferenceEquals(valCursor, FalseValue))
                    return false;
            }

            return null;
        }
    }
}
