/*
 * Extends standard mouse gesture parsing so the strings XButton1 and XButton2 become
 * ExtendedMouseGesture instances; any other text goes to the base converter.
 */
using System.ComponentModel;
using System.Globalization;
using System.Windows.Input;

namespace PriraTor.UI.Wpf.Framework.Converters
{
    public class ExtendedMouseGestureConverter : MouseGestureConverter
    {
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object source)
        {
            // Matching is exact and case-sensitive on the string form of the source.
            switch (source.ToString())
            {
                case "XButton1":
                    return new ExtendedMouseGesture(MouseButton.XButton1);
                case "XButton2":
                    return new ExtendedMouseGesture(MouseButton.XButton2);

                default:
                    return base.ConvertFrom(context, culture, source);
            }
        }
    }
}
