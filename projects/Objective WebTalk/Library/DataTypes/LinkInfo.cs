/*
 * Plain holder describing one link: its name, target object id, link type and comments.
 */
namespace PriraTor.Connectors.ObjectiveWebTalk.Library.DataTypes
{
  public class LinkInfo
  {
    public string Name { get; set; }
    public string TargetId { get; set; }
    public string LinkType { get; set; }
    public string Comments { get; set; }
  }
}
