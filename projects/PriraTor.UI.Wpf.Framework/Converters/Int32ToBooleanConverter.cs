/*
 * Checks whether a bound integer equals the converter parameter, and writes the parameter back
 * when the control turns true.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace PriraTor.UI.Wpf.Framework.Converters
{
    [ValueConversion(typeof(int), typeof(bool))]
    public class Int32ToBooleanConverter : IValueConverter
    {
        /// <summary>
        /// Equals is type-sensitive: a boxed int never equals a string parameter, so the parameter
        /// must be given as an int, for example through Int32Extension.
        /// </summary>
        public object Convert(object value, Type target_type, object parameter, CultureInfo culture) => value.Equals(parameter);
        public object ConvertBack(object value, Type target_type, object parameter, CultureInfo culture) => value.Equals(false) ? Binding.DoNothing : parameter;
    }
}
