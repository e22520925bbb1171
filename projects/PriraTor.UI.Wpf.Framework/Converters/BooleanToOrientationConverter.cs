/*
 * Chooses between two configurable orientations from a bool. Back-conversion yields true only when
 * the orientation equals TrueValue, so FalseValue and any other orientation map to false.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace PriraTor.UI.Wpf.Framework.Converters
{
    public class BooleanToOrientationConverter : IValueConverter
    {
        public Orientation TrueValue { get; set; }
        public Orientation FalseValue { get; set; }

        /// <summary>
        /// The value is cast directly, so it must be a bool.
        /// </summary>
        public object Convert(object value, Type target_type, object parameter, CultureInfo culture) => ((bool)value) ? TrueValue : FalseValue;
        public object ConvertBack(object value, Type target_type, object parameter, CultureInfo culture) => TrueValue == (Orientation)value;
    }
}
