/*
 * A numeric spinner control holding a decimal Value. Coercion keeps Value between Minimum and
 * Maximum and rounds it to DecimalPlaces. The class-wide IncrementCommand and DecrementCommand,
 * also bound to the arrow keys, step Value by Change. Each change of Value becomes a bubbling
 * ValueChanged routed event that carries the old and new values. INT and NUMERIC are aliases for
 * int and decimal.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using INT = System.Int32;
using NUMERIC = System.Decimal;

namespace PriraTor.UI.Wpf.Framework.Controls
{
    /// <summary>
    /// Interaction logic for NumericUpDown.xaml
    /// </summary>
    public partial class NumericUpDown : UserControl
    {
        private static readonly DependencyProperty MinimumValueProperty = DependencyProperty.Register("Minimum", typeof(NUMERIC), typeof(NumericUpDown), new PropertyMetadata(NUMERIC.Zero));
        /// <summary>
        /// The default maximum is int.MaxValue converted to decimal.
        /// </summary>
        private static readonly DependencyProperty MaximumValueProperty = DependencyProperty.Register("Maximum", typeof(NUMERIC), typeof(NumericUpDown), new PropertyMetadata((NUMERIC)INT.MaxValue));
        private static readonly DependencyProperty DecimalPlacesProperty = DependencyProperty.Register("DecimalPlaces", typeof(INT), typeof(NumericUpDown), new PropertyMetadata(DefaultDecimalPlaces));
        private static readonly DependencyProperty ChangeProperty = DependencyProperty.Register("Change", typeof(NUMERIC), typeof(NumericUpDown), new PropertyMetadata(NUMERIC.One));
        /// <summary>
        /// Value binds two-way by default. CoerceValue runs before OnValueChanged, so the event
        /// reports the clipped and rounded value. Coercion runs only when Value is set, so a later
        /// change to Minimum, Maximum or DecimalPlaces leaves the stored Value as it is until the
        /// next set.
        /// </summary>
        private static readonly DependencyProperty ValueProperty = DependencyProperty.Register("Value", typeof(NUMERIC), typeof(NumericUpDown), new FrameworkPropertyMetadata(NUMERIC.Zero, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnValueChanged, CoerceValue));

        private static readonly RoutedEvent ValueChangedEvent = EventManager.RegisterRoutedEvent("ValueChanged", RoutingStrategy.Bubble, typeof(RoutedPropertyChangedEventHandler<NUMERIC>), typeof(NumericUpDown));

        private static readonly NUMERIC DefaultMinimumValue = NUMERIC.Zero;
        private static readonly NUMERIC DefaultMaximumValue = (NUMERIC)INT.MaxValue;
        private static readonly NUMERIC DefaultValue = NUMERIC.Zero;
        private static readonly NUMERIC DefaultChange = NUMERIC.One;
        private const INT DefaultDecimalPlaces = 0;

        /// <summary>
        /// The commands are created here and bound at class level, so every instance handles them
        /// and the arrow-key gestures without per-instance bindings: Up and Right increment, Down
        /// and Left decrement.
        /// </summary>
        static NumericUpDown()
        {
            IncrementCommand = new RoutedCommand("IncrementCommand", typeof(NumericUpDown));
            DecrementCommand = new RoutedCommand("DecrementCommand", typeof(NumericUpDown));

            CommandManager.RegisterClassCommandBinding(typeof(NumericUpDown), new CommandBinding(IncrementCommand, new ExecutedRoutedEventHandler(OnIncrementCommand)));
            CommandManager.RegisterClassCommandBinding(typeof(NumericUpDown), new CommandBinding(DecrementCommand, new ExecutedRoutedEventHandler(OnDecrementCommand)));
            CommandManager.RegisterClassInputBinding(typeof(NumericUpDown), new InputBinding(IncrementCommand, new KeyGesture(Key.Up)));
            CommandManager.RegisterClassInputBinding(typeof(NumericUpDown), new InputBinding(IncrementCommand, new KeyGesture(Key.Right)));
            CommandManager.RegisterClassInputBinding(typeof(NumericUpDown), new InputBinding(DecrementCommand, new KeyGesture(Key.Down)));
            CommandManager.RegisterClassInputBinding(typeof(NumericUpDown), new InputBinding(DecrementCommand, new KeyGesture(Key.Left)));
        }

        public NumericUpDown()
        {
            InitializeComponent();
        }

        public static RoutedCommand IncrementCommand { get; set; }

        public static RoutedCommand DecrementCommand { get; set; }

        public NUMERIC Minimum
        {
            get { return (NUMERIC)GetValue(MinimumValueProperty); }
            set { SetValue(MinimumValueProperty, value); }
        }

        public NUMERIC Maximum
        {
            get { return (NUMERIC)GetValue(MaximumValueProperty); }
            set { SetValue(MaximumValueProperty, value); }
        }

        public INT DecimalPlaces
        {
            get { return (INT)GetValue(DecimalPlacesProperty); }
            set { SetValue(DecimalPlacesProperty, value); }
        }

        public NUMERIC Change
        {
            get { return (NUMERIC)GetValue(ChangeProperty); }
            set { SetValue(ChangeProperty, value); }
        }

        public NUMERIC Value
        {
            get { return (NUMERIC)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        public event RoutedPropertyChangedEventHandler<NUMERIC> ValueChanged
        {
            add { AddHandler(ValueChangedEvent, value); }
            remove { RemoveHandler(ValueChangedEvent, value); }
        }

        /// <summary>
        /// Turns the property change into typed routed event arguments and passes them to the
        /// virtual overload; objects of other types are ignored.
        /// </summary>
        private static void OnValueChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            if (obj is not NumericUpDown control)
            {
                return;
            }

            NUMERIC newValue = (NUMERIC)args.NewValue;
            RoutedPropertyChangedEventArgs<NUMERIC> newArgs = new RoutedPropertyChangedEventArgs<NUMERIC>((NUMERIC)args.OldValue, newValue, ValueChangedEvent);
            control.OnValueChanged(newArgs);
        }

        /// <summary>
        /// A subclass that overrides this without calling the base stops ValueChanged from being
        /// raised.
        /// </summary>
        protected virtual void OnValueChanged(RoutedPropertyChangedEventArgs<NUMERIC> e)
        {
            RaiseEvent(e);
        }

        /// <summary>
        /// Clamps first, then rounds. With Minimum 0, Maximum 10 and DecimalPlaces 1, 12.34 becomes
        /// 10 and 3.456 becomes 3.5. If Minimum exceeds Maximum, the outer Math.Max makes Minimum
        /// win. DecimalPlaces must be 0 to 28, or Math.Round throws.
        /// </summary>
        private static NUMERIC ClipValue(NUMERIC newValue, NumericUpDown control)
        {
            newValue = Math.Max(control.Minimum, Math.Min(control.Maximum, newValue));
            newValue = Math.Round(newValue, control.DecimalPlaces);

            return newValue;
        }

        /// <summary>
        /// Uses the same clip as the commands; a value on an object that is not a NumericUpDown
        /// comes back unchanged.
        /// </summary>
        private static object CoerceValue(DependencyObject obj, object value)
        {
            NUMERIC newValue = (NUMERIC)value;

            if (obj is NumericUpDown control)
            {
                newValue = ClipValue(newValue, control);
            }

            return newValue;
        }

        /// <summary>
        /// The class binding makes sender the control that handled the command, so this static
        /// handler can forward to that instance.
        /// </summary>
        protected static void OnIncrementCommand(object sender, ExecutedRoutedEventArgs e)
        {
            NumericUpDown control = sender as NumericUpDown;

            if (control != null)
            {
                control.Increment();
            }
        }

        /// <summary>
        /// With Value 9.5, Change 1 and Maximum 10, the sum 10.5 is clipped to 10; coercion then
        /// clips the same value again with no further effect.
        /// </summary>
        protected void Increment()
        {
            Value = ClipValue(Value + Change, this);
        }

        protected static void OnDecrementCommand(object sender, ExecutedRoutedEventArgs e)
        {
            NumericUpDown control = sender as NumericUpDown;

            if (control != null)
            {
                control.Decrement();
            }
        }

        /// <summary>
        /// With Value 0.4, Change 1 and Minimum 0, the difference -0.6 is clipped to 0.
        /// </summary>
        protected void Decrement()
        {
            Value = ClipValue(Value - Change, this);
        }
    }
}
