/*
 * Reports whether a short, int or long value is odd, as a bool; other types give UnsetValue, and
 * the conversion works one way only.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace PriraTor.UI.Wpf.Framework.Converters
{
    [ValueConversion(typeof(short), typeof(short))]
    [ValueConversion(typeof(int), typeof(int))]
    [ValueConversion(typeof(long), typeof(long))]
    public class IsOddConverter : IValueConverter
    {
        public object Convert(object value, Type target_type, object parameter, CultureInfo culture)
        {
            try
            {
                // The remainder is tested against zero rather than one because C# keeps the sign
                // of the dividend: -3 % 2 is -1, which still counts as odd.
                if (value is short short_val)
                    return (short_val % 2) != 0;

                if (value is int int_val)
                    return (int_val % 2) != 0;

                if (value is long long_val)
                    return (long_val % 2) != 0;
            }
            catch (Exception)
            {
            }

            return DependencyProperty.UnsetValue;
        }

        public object ConvertBack(object value, Type target_type, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
