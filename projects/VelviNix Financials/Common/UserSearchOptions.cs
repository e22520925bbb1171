namespace PriraTor.Connectors.VelviNix.Financials.Common
{
    /// <summary>
    /// The criteria of a User search, read from the action's settings.
    /// </summary>
    internal class UserSearchOptions
    {

    }
}
