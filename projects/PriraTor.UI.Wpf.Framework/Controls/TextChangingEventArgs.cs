namespace PriraTor.UI.Wpf.Framework.Controls;

/// <summary>
/// Defines the arguments passed to the <see cref="TextBoxProperty.TextChanging"/> event.
/// </summary>
public class TextChangingEventArgs{

    /// <summary>
    /// THe new string value (allows changes)
    /// </summary>
    public string NewValue { get; set; }

    /// <summary>
    /// The old string value.
    /// </summary>
    public string OldValue { get; }

    /// <summary>
    /// Set to true to cancel the changing event.
    /// </summary>
    public bool Cancel { get; set; }

    /// <summary>
    /// Initializes a new instance of <see cref="TextChangingEventArgs"/>.
    /// </summary>
    /// <param name="old_value">The old string value.</param>
    public TextChangingEventArgs(string old_value, string new_value) {
        // Old value comes first here, matching the order used in TextBoxProperty.OnTextChanged.
        this.OldValue = old_value;
        // NewValue stays settable, but the sender only reads Cancel after the event.
        this.NewValue = new_value;
    }
}
