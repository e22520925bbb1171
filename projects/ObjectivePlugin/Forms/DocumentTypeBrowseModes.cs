namespace ObjectivePlugin.Forms
{
    /// <summary>
    /// What the document type browser offers for picking: object types, their catalogues, or catalogue fields.
    /// </summary>
    internal enum DocumentTypeBrowseModes
    {
        DocumentTypes,
        CatalogueTypes,
        Fields
    }
}
