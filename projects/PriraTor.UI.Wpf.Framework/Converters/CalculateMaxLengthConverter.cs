/*
 * Computes the space left for a multi-binding. It starts from the first value, subtracts each
 * following value, and returns the result only if it is positive; otherwise the target is left
 * unset.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace PriraTor.UI.Wpf.Framework.Converters
{
    public class CalculateMaxLengthConverter : IMultiValueConverter
    {
        [SuppressMessage("", "MA0020")]
        public object Convert(object[] values, Type target_type, object parameter, CultureInfo culture)
        {
            if (values.Length >= 1)
            {
                // The first value must be a finite double; otherwise, or when no values are given,
                // the result is UnsetValue.
                if (values[0] is double d && !double.IsInfinity(d) && !double.IsNaN(d))
                {
                    for (int i = 1; i < values.Length; i++)
                    {
                        try
                        {
                            double val = System.Convert.ToDouble(values[i]);

                            if (!double.IsInfinity(d) && !double.IsNaN(d))
                                d -= val;
                        }
                        catch
                        { }
                    }

                    // A result of zero or below, such as 100 minus 100, counts as no usable
                    // length.
                    if (d > 0)
                        return d;
                }
            }

            return DependencyProperty.UnsetValue;
        }

        public object[] ConvertBack(object value, Type[] target_types, object parameter, CultureInfo culture) => throw new NotSupportedException();
    }
}
