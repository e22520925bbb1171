/*
 * Turns an int nesting level into a left-only margin of 10 units per level.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace PriraTor.UI.Wpf.Framework.Converters
{
    public class PropertyItemLeftMarginConverter : IValueConverter
    {
        public object Convert(object value, Type target_type, object parameter, CultureInfo culture)
        {
            if (value is int)
            {
                // Level 3 gives Thickness(30, 0, 0, 0); level 0 gives no indent.
                return new Thickness(((int)value) * 10, 0, 0, 0);
            }
            // Non-int values, including null, yield a null margin.
            return null;
        }

        public object ConvertBack(object value, Type target_type, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
