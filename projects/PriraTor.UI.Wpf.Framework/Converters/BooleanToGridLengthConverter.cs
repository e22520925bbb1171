/*
 * Turns a bool into a grid size: true gives the GridLength passed as the converter parameter, and
 * anything else collapses to zero.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace PriraTor.UI.Wpf.Framework.Converters
{
    [ValueConversion(typeof(bool), typeof(GridLength))]
    public class BooleanToGridLengthConverter : IValueConverter
    {
        public object Convert(object value, Type target_type, object parameter, CultureInfo culture)
        {
            // When the value is true the parameter is unboxed by cast, so it must then be a
            // GridLength.
            if (value is bool valBool && valBool)
                return (GridLength)parameter;

            return new GridLength(0);
        }

        public object ConvertBack(object value, Type target_type, object parameter, CultureInfo culture) => null;
    }
}
