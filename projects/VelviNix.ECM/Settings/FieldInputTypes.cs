namespace PriraTor.Connectors.VelviNix.Ecm.Settings
{
    /// <summary>
    /// How a search value is entered.
    /// </summary>
    public enum FieldInputTypes
    {
        TextBox,
        Date
    }
}
