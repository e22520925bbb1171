/*
 * Plain holder for one catalogue field's id, name and value.
 */
namespace PriraTor.Connectors.ObjectiveWebTalk.Library.DataTypes
{
  public class CatalogueFieldInfo
  {
    public string Id { get; set; }
    public string Name { get; set; }
    public string Value { get; set; }
  }
}
