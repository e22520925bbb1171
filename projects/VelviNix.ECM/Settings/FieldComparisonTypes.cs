namespace PriraTor.Connectors.VelviNix.Ecm.Settings
{
    /// <summary>
    /// How a search value is compared: Default lets the user choose, the others fix the comparison.
    /// </summary>
    public enum FieldComparisonTypes
    {
        Default,
        Equals,
        Contains,
        Between
    }
}
