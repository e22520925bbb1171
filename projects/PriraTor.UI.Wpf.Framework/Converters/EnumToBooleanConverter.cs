/*
 * Binds an enum property to a checkable control. Convert reports whether the value equals the enum
 * member named by the parameter, and ConvertBack writes that member only when the control becomes
 * true.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace PriraTor.UI.Wpf.Framework.Converters
{
    [ValueConversion(typeof(Enum), typeof(bool))]
    public class EnumToBooleanConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // An enum parameter is compared directly, so a value of a different enum type gives
            // false.
            if (parameter is Enum paramEnum)
                return paramEnum.Equals(value);

            // A string parameter is parsed as a member name of the value's own enum type, which
            // needs a non-null value that is a declared member; a flags combination that is not
            // declared fails the check and gives UnsetValue.
            if (parameter is string paramString && value != null && Enum.IsDefined(value.GetType(), value))
                return Enum.Parse(value.GetType(), paramString).Equals(value);

            return DependencyProperty.UnsetValue;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (parameter is Enum paramEnum)
            {
                // False or null returns DoNothing, so unchecking one control does not overwrite
                // the source.
                if (value == null || !value.Equals(true)) return Binding.DoNothing;
                return paramEnum;
            }

            if (parameter is string paramString)
            {
                // The string is parsed against the binding's target type before the value is
                // checked, so an unknown name throws even when the value is false.
                Enum enumValue = (Enum)Enum.Parse(targetType, paramString);
                if (value == null || !value.Equals(true)) return Binding.DoNothing;

                return enumValue;
            }

            return DependencyProperty.UnsetValue;
        }
    }
}
