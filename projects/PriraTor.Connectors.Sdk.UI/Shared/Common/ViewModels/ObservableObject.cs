namespace PriraTor.Connectors.Sdk.UI.Shared.Common.ViewModels
{
    /// <summary>
    /// The change-notifying base of 103's browse window view models: the UI framework's ObservableObject.
    /// </summary>
    public class ObservableObject : PriraTor.UI.Wpf.Framework.ObservableObject
    {
    }
}
