namespace PriraTor.Connectors.Sdk.UI
{
    /// <summary>
    /// What IFormTools.ShowCustomMessageBox returns for each button: its index in the order the buttons were given.
    /// </summary>
    public enum CustomMessageBoxButtonIndices
    {
        Button1,
        Button2,
        Button3
    }
}
