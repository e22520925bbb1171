/*
 * Lets XAML mouse bindings name the extra mouse buttons. The Gesture override attaches a converter
 * that turns the strings XButton1 and XButton2 into an ExtendedMouseGesture and passes any other
 * text to the standard MouseGestureConverter. That gesture matches an input event when the event's
 * mouse device reports the chosen button as pressed.
 */
using System.ComponentModel;
using System.Globalization;
using System.Windows.Input;
using System.Windows.Markup;

namespace PriraTor.Connectors.Sdk.UI.Shared.XamlExtensions
{
	// https://stackoverflow.com/questions/3327469/wpf-extramousebindings-in-xaml
	public class ExtendedMouseBinding : MouseBinding
	{
		[ValueSerializer(typeof(MouseGestureValueSerializer))]
		[TypeConverter(typeof(ExtendedMouseGestureConverter))]
		public override InputGesture Gesture
		{
			// The accessors only pass through; the override is there to carry the attributes
			// above.
			get => base.Gesture;
			set => base.Gesture = value;
		}
	}

	public class ExtendedMouseGestureConverter : MouseGestureConverter
	{
		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object source)
		{
			switch (source.ToString())
			{
				case "XButton1":
				{
					return new ExtendedMouseGesture(MouseButton.XButton1);
				}
				case "XButton2":
				{
					return new ExtendedMouseGesture(MouseButton.XButton2);
				}
			}

			return base.ConvertFrom(context, culture, source);
		}
	}

	public class ExtendedMouseGesture : MouseGesture
	{
		private readonly MouseButton _mouseButton;

		public ExtendedMouseGesture(MouseButton mouseButton)
		{
			_mouseButton = mouseButton;
		}

		/// <summary>
		/// Only the button state is checked, not modifier keys or the kind of event, and any
		/// MouseButton value other than the two extra buttons falls through to false.
		/// </summary>
		public override bool Matches(object targetElement, InputEventArgs inputEventArgs)
		{
			if (inputEventArgs.Device is MouseDevice mouseDevice)
			{
				switch (_mouseButton)
				{
					case MouseButton.XButton1:
						if (mouseDevice.XButton1 == MouseButtonState.Pressed)
						{
							return true;
						}
						break;
					case MouseButton.XButton2:
						if (mouseDevice.XButton2 == MouseButtonState.Pressed)
						{
							return true;
						}
						break;
				}
			}
			return false;
		}
	}
}
