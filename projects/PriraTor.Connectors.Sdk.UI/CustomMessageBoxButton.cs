namespace PriraTor.Connectors.Sdk.UI
{
    /// <summary>
    /// A button of IFormTools.ShowCustomMessageBox, which returns the index of the button pressed.
    /// </summary>
    public class CustomMessageBoxButton : Client.Tools.CustomMessageBoxButton
    {
        public CustomMessageBoxButton(string caption, string tooltip, bool enabled) : base(caption, tooltip, enabled)
        {
        }
    }
}
