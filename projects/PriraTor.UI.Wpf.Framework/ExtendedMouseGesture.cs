/*
 * A mouse gesture tied to one of the extra side buttons; it matches an input event when that
 * button is currently pressed on the event's mouse device.
 */
using System.Windows;
using System.Windows.Input;

namespace PriraTor.UI.Wpf.Framework
{
    public class ExtendedMouseGesture : MouseGesture
    {
        readonly MouseButton _mouseButton;

        public ExtendedMouseGesture(MouseButton mouse_button)
        {
            _mouseButton = mouse_button;
        }

        public override bool Matches(object target_element, InputEventArgs event_args)
        {
            // Only mouse devices can match; other input devices return false.
            if (event_args.Device is MouseDevice mouseDevice)
            {
                // Button state is read from the device, not from the button that raised the event,
                // so any mouse input while the side button is held down matches; any button other
                // than the two side buttons never matches.
                switch (_mouseButton)
                {
                    case MouseButton.XButton1:
                        if (mouseDevice.XButton1 == MouseButtonState.Pressed)
                            return true;
                        break;
                    case MouseButton.XButton2:
                        if (mouseDevice.XButton2 == MouseButtonState.Pressed)
                            return true;
                        break;
                }
            }

            return false;
        }
    }
}
