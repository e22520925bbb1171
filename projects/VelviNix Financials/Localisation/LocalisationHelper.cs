namespace PriraTor.Connectors.VelviNix.Financials.Localisation
{
    /// <summary>
    /// The connector's texts for the user; its search handlers show their own English names for now.
    /// </summary>
    internal class LocalisationHelper
    {
    }
}
