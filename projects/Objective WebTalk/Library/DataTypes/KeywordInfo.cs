/*
 * Plain holder for a keyword's id and name, with no behaviour.
 */
namespace PriraTor.Connectors.ObjectiveWebTalk.Library.DataTypes
{
  public class KeywordInfo
  {
    public string Id { get; set; }
    public string Name { get; set; }
  }
}
