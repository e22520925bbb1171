/*
 * Internal icon codes whose values match the public CustomMessageBoxIcons enum in
 * PriraTor.Connectors.Sdk.UI.
 */
namespace PriraTor.Connectors.Shared.UI.Wpf.CustomMessageBox
{
    internal enum CustomMessageBoxIcons
    {
        Default = -1,
        Critical = 16,
        Question = 32,
        Exclamation = 48,
        Information = 64
    };
}
