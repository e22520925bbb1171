/*
 * Maps the library's CatalogueField onto the generated update-metadata catalogue field type,
 * copying the catalogue, field and value strings across one to one.
 */
using PriraTor.Connectors.ObjectiveWebTalk.Library.DataTypes;
using PriraTor.Connectors.ObjectiveWebTalk.WebTalk.UpdateMetadata;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.ObjectiveWebTalk.Library.Converters
{
  internal static class CatalogueFieldConverter
  {
    /// <summary>
    /// A null argument throws on the first property read. Each string is passed through unchanged,
    /// so null values stay null in the outgoing type.
    /// </summary>
    public static catalogueFieldsTypeCatalogueField ConvertToMetadataCatalogueField(DataTypes.CatalogueField catalogue_field)
    {
      return new catalogueFieldsTypeCatalogueField
      {
        idCatalogue = catalogue_field.Catalogue,
        idField = catalogue_field.Field,
        value = catalogue_field.Value
      };
    }
  }
}
