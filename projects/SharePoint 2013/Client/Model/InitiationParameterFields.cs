namespace PriraTor.Connectors.SharePoint2013.Client.Model
{
    /// <summary>
    /// The fields of a workflow initiation parameter ("Name[1]", "Value[1]").
    /// </summary>
    internal enum InitiationParameterFields
    {
        Name,
        Value
    }
}
