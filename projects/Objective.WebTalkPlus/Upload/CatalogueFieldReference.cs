
namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Upload
{
    /// <summary>A catalogue field by the catalogue's and the field's ids.</summary>
    internal record CatalogueFieldReference(string CatalogueId, string FieldId);
}
