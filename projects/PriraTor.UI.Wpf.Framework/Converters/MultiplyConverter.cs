/*
 * Value converter that multiplies a bound number by the converter parameter, converted to the
 * number's own type. Decimal, double, int, long and float are handled. Other types, NaN or
 * infinite doubles, and parameters that fail to convert produce DependencyProperty.UnsetValue, so
 * the binding uses its fallback. ConvertBack throws.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace PriraTor.UI.Wpf.Framework.Converters
{
    [ValueConversion(typeof(decimal), typeof(decimal))]
    [ValueConversion(typeof(double), typeof(double))]
    [ValueConversion(typeof(int), typeof(int))]
    [ValueConversion(typeof(long), typeof(long))]
    [ValueConversion(typeof(float), typeof(float))]
    public class MultiplyConverter : IValueConverter
    {
        public object Convert(object value, Type target_type, object parameter, CultureInfo culture)
        {
            // The System.Convert calls throw on a parameter they cannot convert; the catch below
            // turns that into UnsetValue.
            try
            {
                if (value is decimal d)
                {
                    return d * System.Convert.ToDecimal(parameter);
                }
                else if (value is double db && !Double.IsNaN(db) && !Double.IsInfinity(db))
                {
                    // A NaN or infinite double skips this branch and falls through to UnsetValue.
                    return db * System.Convert.ToDouble(parameter);
                }
                else if (value is int i)
                {
                    // Int 3 with parameter "4" gives 12; parameter "2.5" makes ToInt32 throw
                    // FormatException, so the result is UnsetValue.
                    return i * System.Convert.ToInt32(parameter);
                }
                else if (value is long l)
                {
                    return l * System.Convert.ToInt64(parameter);
                }
                else if (value is float f)
                {
                    return f * System.Convert.ToSingle(parameter);
                }
            }
            catch(Exception)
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
