namespace PriraTor.Connectors.Sdk.Client.Tools;

/// <summary>A button of the older IContext.FormTools message box (the box returns the index of the button pressed).</summary>
public class CustomMessageBoxButton
{
    public CustomMessageBoxButton(string caption, string tooltip, bool enabled)
    {
        Caption = caption;
        Tooltip = tooltip;
        Enabled = enabled;
    }

    public string Caption { get; }

    public string Tooltip { get; }

    public bool Enabled { get; }
}
