/*
 * Converts font sizes between points and device-independent pixels for a double binding;
 * non-double values give DependencyProperty.UnsetValue.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace PriraTor.UI.Wpf.Framework.Converters
{
    [ValueConversion(typeof(double), typeof(double))]
    public class PointsToDipsConverter : IValueConverter
    {
        public object Convert(object value, Type target_type, object parameter, CultureInfo culture)
        {
            if (value is double)
            {
                // A 12-point size becomes 12 * 4/3 = 16 DIPs.
                double points = (double)value;
                double dips = points * (4.0 / 3.0); // 1 point = 1/72 inches = 4/3 Dips.
                return dips;
            }

            return DependencyProperty.UnsetValue;
        }

        public object ConvertBack(object value, Type target_type, object parameter, CultureInfo culture)
        {
            if (value is double)
            {
                double dips = (double)value;
                // Multiplying by 0.75, the inverse of 4/3, turns 16 DIPs back into 12 points.
                return dips * 0.75;
            }

            return DependencyProperty.UnsetValue;
        }
    }
}
