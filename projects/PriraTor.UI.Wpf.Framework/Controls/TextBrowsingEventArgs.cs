namespace PriraTor.UI.Wpf.Framework.Controls;

/// <summary>
/// Lists the arguments passed for a text browse operation.
/// </summary>
public class TextBrowsingEventArgs {

    /// <summary>
    /// The new value (allows the sender to change the final text value).
    /// </summary>
    public string NewValue { get; set; }

    /// <summary>
    /// The value before the event is rasied.
    /// </summary>
    public string OldValue { get; }

    /// <summary>
    /// Set to true to cancel the browse operation.
    /// </summary>
    public bool Cancel { get; set; }

    /// <summary>
    /// Initializes a new instance of <see cref="TextBrowsingEventArgs"/>.
    /// </summary>
    /// <param name="old_value">The old string value.</param>
    public TextBrowsingEventArgs(string new_value, string old_value)
    {
        // The constructor takes the new value first and the old value second, the reverse of
        // TextChangingEventArgs.
        this.NewValue = new_value;
        this.OldValue = old_value;
    }
}
