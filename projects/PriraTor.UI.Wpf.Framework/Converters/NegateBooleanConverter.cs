/*
 * One-way converter that inverts a bool for a bool or nullable-bool target.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace PriraTor.UI.Wpf.Framework.Converters
{
    [ValueConversion(typeof(bool), typeof(bool))]
    public class NegateBooleanConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter
            , CultureInfo culture)
        {
            // Any other target type is rejected before the value is read.
            if (targetType != typeof(bool) && targetType != typeof(bool?))
                throw new InvalidOperationException("The target must be a boolean");

            // The value must be a boxed bool; null or any other type makes the cast throw.
            return !((bool)value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
