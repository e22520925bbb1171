/*
 * Multi-binding converter that formats values[0] as fixed-point text, taking the number of decimal
 * digits from values[1]. Decimal, int, float and double values are formatted; any other value
 * passes through unchanged. ConvertBack turns edited text back into a number, trying decimal
 * first.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace PriraTor.UI.Wpf.Framework.Controls
{
    public class ValuePrecisionConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // A fresh NumberFormatInfo carries invariant symbols, so the decimal separator is "."
            // whatever the UI culture. The "f" format without a precision takes its digit count
            // from NumberDecimalDigits, so 3.14159m with 2 gives "3.14" and int 5 with 2 gives
            // "5.00".
            NumberFormatInfo number_format = new NumberFormatInfo();
            number_format.NumberDecimalDigits = (int)values[1];

            switch (values[0])
            {
                case decimal valueDecimal:
                    return valueDecimal.ToString("f", number_format);

                case int valueInt:
                    return valueInt.ToString("f", number_format);

                case float valueFloat:
                    return valueFloat.ToString("f", number_format);

                case double valueDouble:
                    return valueDouble.ToString("f", number_format);
            }

            // Values of any other type, including null, reach the binding unformatted.
            return values[0];
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            if(value is string stringValue)
            {
                // The decimal parse uses the invariant format that Convert emits, not the converter's culture argument.
                if(decimal.TryParse(stringValue, NumberStyles.Number, CultureInfo.InvariantCulture, out decimal decimalValue))
                {
                    return new object[] { decimalValue };
                }
                else if(int.TryParse(stringValue, out int intValue))
                {
                    return new object[] { intValue };
                }
                else if(float.TryParse(stringValue, out float floatValue))
                {
                    return new object[] { floatValue };
                }
                else if(double.TryParse(stringValue, out double doubleValue))
                {
                    return new object[] { doubleValue };
                }
            }

            // Non-string values and text no parser accepts are returned as they came, in a
            // one-element array.
            return new object[] { value };
        }
    }
}
