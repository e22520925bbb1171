namespace PriraTor.Connectors.WorkSite.Library
{
    /// <summary>
    /// Profile fields a search condition can test.
    /// </summary>
    internal enum ProfileSearchFields
    {
        Name,
        ParentName,
        Description,
        CustomProperty1,
        CustomProperty2,
        DocumentNumber,
        ObjectId
    }
}
