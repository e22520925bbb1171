/*
 * Picks between two arbitrary configured objects from a bool, and maps a value back to true only
 * when it matches TrueValue.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace PriraTor.UI.Wpf.Framework.Converters
{
    [ValueConversion(typeof(bool), typeof(object))]
    public class BooleanToGenericConverter : IValueConverter
    {
        public object TrueValue { get; set; }
        public object FalseValue { get; set; }

        public object Convert(object value, Type target_type, object parameter, CultureInfo culture) => ((bool)value) ? TrueValue : FalseValue;
        /// <summary>
        /// The result is true if the value equals TrueValue or, being IComparable, compares as zero
        /// to it; anything else, including null, gives false.
        /// </summary>
        public object ConvertBack(object value, Type target_type, object parameter, CultureInfo culture) => object.Equals(TrueValue, value) || ((value as IComparable)?.CompareTo(TrueValue) ?? -1) == 0;
    }
}
