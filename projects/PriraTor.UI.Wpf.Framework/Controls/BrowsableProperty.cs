/*
 * Supplies a property editor made of a text box with a "..." button beside it. CreateEditor builds
 * a two-column grid and binds the text box to this control's Text property and the button to its
 * Command and CommandParameter properties. The text box also gets the OnTextboxPreviewTextInput
 * handler. UnhookEditor takes the element CreateEditor returned, removes that handler and clears
 * the text and command bindings.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using PriraTor.UI.Wpf.Framework.Extensions;

namespace PriraTor.UI.Wpf.Framework.Controls
{
    public class BrowsableProperty : TextBoxProperty
    {
        /// <summary>
        /// Command the "..." button runs; the button's own Command is bound to this property, so
        /// changing it here changes what the button executes.
        /// </summary>
        public static readonly DependencyProperty CommandProperty = DependencyProperty.Register("Command"
                                                                    , typeof(ICommand), typeof(BrowsableProperty), new PropertyMetadata(null));

        /// <summary>
        /// Value handed to the button's command when it runs, passed through the button's
        /// CommandParameter binding.
        /// </summary>
        public static readonly DependencyProperty CommandParameterProperty = DependencyProperty.Register("CommandParameter"
                                                                    , typeof(Object), typeof(BrowsableProperty), new PropertyMetadata(null));

        static BrowsableProperty()
        {
            // Points the default style key at this type, so WPF looks up a style keyed to
            // BrowsableProperty rather than the base class style.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(BrowsableProperty)
                                            , new FrameworkPropertyMetadata(typeof(BrowsableProperty)));
        }

		public BrowsableProperty()
            : base()
        {
        }

        public ICommand Command
        {
            get { return (ICommand)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }

        public object CommandParameter
        {
            get { return GetValue(CommandParameterProperty); }
            set { SetValue(CommandParameterProperty, value); }
        }

        /// <summary>
        /// Builds the editor element from scratch. Every binding uses this control as Source, so
        /// the editor reads and writes this control's properties rather than anything in its
        /// DataContext.
        /// </summary>
        protected override FrameworkElement CreateEditor()
        {
            Grid grid = new Grid();
			grid.Margin = new Thickness(0);

			// The star column gives the text box all width the button does not need.
			grid.ColumnDefinitions.Add(new ColumnDefinition()
			{
				Width = new GridLength(1, GridUnitType.Star)
			});
			// The auto column sizes to the button, which is at least 20 wide because of MinWidth.
			grid.ColumnDefinitions.Add(new ColumnDefinition()
			{
				Width = new GridLength(0, GridUnitType.Auto)
			});

			TextBox textBox = new TextBox();
			textBox.HorizontalAlignment = HorizontalAlignment.Stretch;
			textBox.VerticalAlignment = VerticalAlignment.Center;
			// The 2-unit right margin keeps a gap between the text and the button.
			textBox.Margin = new Thickness(0, 0, 2, 0);
			textBox.BorderThickness = new Thickness(0);
			textBox.PreviewTextInput += OnTextboxPreviewTextInput;
			// Because of PropertyChanged, each keystroke writes Text back at once instead of
			// waiting for focus to leave.
			textBox.SetBinding(TextBox.TextProperty, new Binding("Text") 
						{
							Source = this, 
							Mode = BindingMode.TwoWay, 
							UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
						});

			Grid.SetRow(textBox, 0);
			Grid.SetColumn(textBox, 0);
			grid.Children.Add(textBox);

			Button button = new Button();
			button.HorizontalAlignment = HorizontalAlignment.Center;
			button.VerticalAlignment = VerticalAlignment.Center;
			button.Margin = new Thickness(0);
			button.BorderThickness = new Thickness(0);
			button.MinWidth = 20;
			button.Content = "...";
			// The button's command and parameter come from this control's Command and
			// CommandParameter, so callers set those on the control, not on the button.
			button.SetBinding(Button.CommandProperty, new Binding("Command") 
						{ 
							Source = this, 
							Mode = BindingMode.TwoWay, 
							UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged 
						});
			button.SetBinding(Button.CommandParameterProperty, new Binding("CommandParameter") 
						{ 
							Source = this, 
							Mode = BindingMode.TwoWay, 
							UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged 
						});

			Grid.SetRow(button, 0);
			Grid.SetColumn(button, 1);
			grid.Children.Add(button);

			return grid;
        }

        /// <summary>
        /// Undoes what CreateEditor attached, given the element it built; a null element is
        /// ignored.
        /// </summary>
        protected override void UnhookEditor(FrameworkElement element)
        {
            if (element != null)
            {
                TextBox editor = element.FindChild<TextBox>();
                if (editor != null)
                {
                    editor.PreviewTextInput -= OnTextboxPreviewTextInput;
                    // Clearing the binding stops the detached text box from still writing into
                    // this control's Text.
                    editor.SetBinding(TextBox.TextProperty, (BindingBase)null);

                    // The button is looked up only after a TextBox is found, so if no TextBox is
                    // found the button's Command binding is left in place.
                    Button button = element.FindChild<Button>();
                    if (button != null)
                    {
                        button.SetBinding(Button.CommandProperty, (BindingBase)null);
                    }
                }
            }
        }
    }
}
