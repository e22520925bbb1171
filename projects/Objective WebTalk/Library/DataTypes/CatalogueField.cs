/*
 * Plain holder of a catalogue id, field id and value, as mapped by the update-metadata converter.
 */
namespace PriraTor.Connectors.ObjectiveWebTalk.Library.DataTypes
{
  public class CatalogueField
  {
    public string Catalogue { get; set; }
    public string Field { get; set; }
    public string Value { get; set; }
  }
}
