/*
 * Plain holder for the id and name of an object's parent.
 */
namespace PriraTor.Connectors.ObjectiveWebTalk.Library.DataTypes
{
  public class ParentInfo
  {
    public string Id { get; set; }
    public string Name { get; set; }
  }
}
