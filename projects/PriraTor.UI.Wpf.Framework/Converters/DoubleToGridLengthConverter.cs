/*
 * Converts a double to a fixed pixel GridLength and back, and gives UnsetValue for anything it
 * cannot handle.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows;

namespace PriraTor.UI.Wpf.Framework.Converters
{
    [ValueConversion(typeof(double), typeof(GridLength))]
    public class DoubleToGridLengthConverter : IValueConverter
    {
        public object Convert(object value, Type target_type, object parameter, CultureInfo culture)
        {
            if (value is double valDouble)
                return new GridLength(valDouble, GridUnitType.Pixel);

            return DependencyProperty.UnsetValue;
        }

        public object ConvertBack(object value, Type target_type, object parameter, CultureInfo culture)
        {
            // Only absolute (pixel) lengths convert back; star and auto sizes return UnsetValue,
            // since their Value is not a pixel size.
            if (value is GridLength valGrid && valGrid.IsAbsolute)
                return valGrid.Value;

            return DependencyProperty.UnsetValue;
        }
    }
}
