namespace PriraTor.Connectors.MelriDex.Library
{
    /// <summary>
    /// How an associated document relates to the document; the numbers are the server's association type ids.
    /// </summary>
    public enum AssociationTypes
    {
        Related = 0,
        Rendition = 1,
        CopyOf = 2,
        ParentDocument = 3,
        DerivedFrom = 4
    }
}
