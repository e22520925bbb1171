namespace PriraTor.UI.Wpf.Framework.Controls;

/// <summary>
/// Defines the arguments passed to the <see cref="TextBoxProperty.TextChanged"/> event.
/// </summary>
public class TextChangedEventArgs{

    /// <summary>
    /// The new string value.
    /// </summary>
    public string NewValue { get; }

    /// <summary>
    /// Initializes a new instance of <see cref="TextChangedEventArgs"/>.
    /// </summary>
    /// <param name="new_value">THe new string value.</param>
    public TextChangedEventArgs(string new_value) {
        // Holds the text as it stands after the change was accepted.
        this.NewValue = new_value;
    }
}
