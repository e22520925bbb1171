using System;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace PriraTor.UI.Wpf.Framework.Controls;

/// <summary>
/// Displays text using a <see cref="TextBox"/> editor.
/// </summary>
public class TextBoxProperty : PropertyItemBase {

    #region Constructors




    static TextBoxProperty(){
        // Without this the control would keep the PropertyItemBase style key and never pick up its
        // own default style.
        DefaultStyleKeyProperty.OverrideMetadata(typeof(TextBoxProperty),new FrameworkPropertyMetadata(typeof(TextBoxProperty)));
    }

    /// <summary>
    /// Initializes a new instance of <see cref="TextBoxProperty"/>.
    /// </summary>
    public TextBoxProperty() : base(false) { }

    #endregion

    #region Text

    /// <summary>
    /// Identifies the <see cref="Text"/> dependency property.
    /// </summary>
    public static readonly DependencyProperty TextProperty = DependencyProperty.Register(
                "Text",
                typeof(string),
                typeof(TextBoxProperty),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnTextPropertyChanged)
            );

    /// <summary>
    /// The value that is shown to the user through the <see cref="EditorHostProperty"/> editor.
    /// </summary>
    /// <value></value>
    public string Text {
        get { return (string)this.GetValue(TextProperty); }
        set { this.SetValue(TextProperty, value); }
    }

    static void OnTextPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) => (sender as TextBoxProperty).OnTextChanged((string)e.OldValue, (string)e.NewValue);

    /// <summary>
    /// Set only while a cancelled change is rolled back, so the property callback that this
    /// rollback triggers is ignored.
    /// </summary>
    bool _isTextChanging = false;

    /// <summary>
    /// Called when the <see cref="TextProperty"/> is updated.
    /// </summary>
    /// <param name="old_value">The old value.</param>
    /// <param name="new_value">The new value.</param>
    public void OnTextChanged(string old_value, string new_value)
    {
        // don't want recurssive events
        if (_isTextChanging)
            return;

        // Handlers see both values; setting Cancel restores the old text, but a changed NewValue
        // is never written back to Text.
        TextChangingEventArgs e = new TextChangingEventArgs(old_value, new_value);
        TextChanging?.Invoke(this, e);
        if (e.Cancel)
        {

            _isTextChanging = true;
            // Writing the old value raises this callback again; the flag makes that nested call
            // return at once without raising events.
            this.Text = e.OldValue;
            _isTextChanging = false;
        }
        else
        {
            // raise event
            TextChanged?.Invoke(this, new TextChangedEventArgs(this.Text));
        }
    }


    /// <summary>
    /// The event raised when text is changing (before it is actually assigned to the
    /// <see cref="TextProperty"/> dependency property).
    /// </summary>
    public EventHandler<TextChangingEventArgs> TextChanging;

    /// <summary>
    /// THe event raised when the text has finished changing (after it is assigned to the
    /// <see cref="TextProperty"/> dependency property.
    /// </summary>
    public EventHandler<TextChangedEventArgs> TextChanged;

    #endregion

    #region TextValidation


    /// <summary>
    /// Identifies the <see cref="TextValidation"/> dependency property.
    /// </summary>
    public static readonly DependencyProperty TextValidationProperty =
        DependencyProperty.Register(
            nameof(TextValidation),
            typeof(TextBoxValidations),
            typeof(TextBoxProperty),
            new FrameworkPropertyMetadata(TextBoxValidations.None)
        );

    /// <summary>
    /// The rules to apply to the edited text.
    /// </summary>
    public TextBoxValidations TextValidation
    {
        get { return (TextBoxValidations)GetValue(TextValidationProperty); }
        set { SetValue(TextValidationProperty, value); }
    }


    #endregion

    #region Template handling

    protected override FrameworkElement CreateEditor()
    {
        TextBox t = new TextBox(){
            HorizontalAlignment = HorizontalAlignment.Stretch,
            VerticalAlignment = VerticalAlignment.Center,
            Margin = new Thickness(0),
            BorderThickness = new Thickness(0),
        };

        // Input is filtered before it reaches the box, according to TextValidation at the time of
        // each keystroke.
        t.PreviewTextInput += OnTextboxPreviewTextInput;

        // set the two way bind to maintain the editor
        t.SetBinding(TextBox.TextProperty, new System.Windows.Data.Binding("Text"){
            Source = this,
            Mode = System.Windows.Data.BindingMode.TwoWay,
            UpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.PropertyChanged
        });

        return t;
    }

    /// <summary>
    /// Unhook the editor from the editor host
    /// </summary>
    /// <param name="element">The exitor host being unhooked.</param>
    protected override void UnhookEditor(FrameworkElement element)
    {
        // Only a TextBox made by CreateEditor is unhooked; other content is left unchanged.
        if (element is TextBox t)
        {
            t.PreviewTextInput -= OnTextboxPreviewTextInput;
            // A null binding clears the earlier binding so the old box no longer writes into this
            // item.
            t.SetBinding(TextBox.TextProperty, (System.Windows.Data.BindingBase)null);

        }
    }

    #endregion

    #region validation handling

    /// <summary>
    /// Called before text input reaches the editor; filters it by <see cref="TextValidation"/>.
    /// </summary>
    protected void OnTextboxPreviewTextInput(object sender, TextCompositionEventArgs e)
    {
        // None, and any other value, leaves input unfiltered.
        switch(this.TextValidation){
            case TextBoxValidations.Integer:
                AllowDigitsOnly(e, false);
                break;

            case TextBoxValidations.PositiveInteger:
                AllowDigitsOnly(e, true);
                break;

            case TextBoxValidations.Decimal:
                AllowDecimalsOnly(e, this.Text, false);
                break;

            case TextBoxValidations.PositiveDecimal:
                AllowDecimalsOnly(e, this.Text, true);
                break;
        }
    }

    /// <summary>
    /// Formats the input so the output only allows digits (no -, . or e etc)
    /// </summary>
    /// <param name="e">The textbox text input event.</param>
    /// <param name="positive_only">True if negative characters are not allowed.</param>
    static void AllowDigitsOnly(TextCompositionEventArgs e, bool positive_only)
    {
        string regex;
        if (positive_only)
            regex = @"^[\d\x08\x09]+$";
        else
            regex = @"^[\x2D]|[\x2D]?[\d\x08\x09]+$"; // allow negatives

        // Marking the event handled drops the typed text; a match lets it through.
        if (!Regex.IsMatch(e.Text, regex))
            e.Handled = true;
    }

    /// <summary>
    /// Formats the input so the output allows decimals
    /// </summary>
    /// <param name="e">The textbox text input event.</param>
    /// <param name="positive_only">True if negative characters are not allowed.</param>
    static void AllowDecimalsOnly(TextCompositionEventArgs e, string decimal_text, bool positive_only)
    {
        // only allow one 'decimal point'
        string regex;
        // Whether a point is allowed is decided from the whole current text, not from the cursor
        // position or any selection.
        if (!string.IsNullOrEmpty(decimal_text) && decimal_text.Contains("."))
        {
            if (positive_only)
                // no further decimal point
                regex = @"^[\d\x08\x09\x46]+$";
            else
                // allow negatives, but no further decimal point
                regex = @"^[\x2D]|[\x2D]?[\d\x08\x09\x46]+$";
        }
        else if (positive_only)
            regex = @"^[\d\x08\x09\x46\.]+$";
        else
            regex = @"^[\x2D]|[\x2D]?[\d\x08\x09\x46\.]+$";

        if (!Regex.IsMatch(e.Text, regex))
            e.Handled = true;
    }



    #endregion
}
