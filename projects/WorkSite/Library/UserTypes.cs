namespace PriraTor.Connectors.WorkSite.Library
{
    /// <summary>
    /// Which users a user search returns.
    /// </summary>
    internal enum UserTypes
    {
        All,
        Internal,
        External
    }
}
