/*
 * A MouseBinding whose Gesture, when set from XAML text, is parsed with
 * ExtendedMouseGestureConverter so the extra mouse buttons can be named; getting and setting go
 * straight to the base property.
 */
using PriraTor.UI.Wpf.Framework.Converters;
using System.ComponentModel;
using System.Windows.Input;
using System.Windows.Markup;

namespace PriraTor.UI.Wpf.Framework
{
    public class ExtendedMouseBinding : MouseBinding
    {
        [ValueSerializer(typeof(MouseGestureValueSerializer))]
        [TypeConverter(typeof(ExtendedMouseGestureConverter))]
        public override InputGesture Gesture
        {
            get => base.Gesture;
            set => base.Gesture = value;
        }
    }
}
