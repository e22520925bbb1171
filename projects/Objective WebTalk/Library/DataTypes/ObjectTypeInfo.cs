/*
 * Internal holder for a type's internal and display names, its object id and its super type's id.
 */
namespace PriraTor.Connectors.ObjectiveWebTalk.Library.DataTypes
{
  internal class ObjectTypeInfo
  {
    public string InternalName { get; set; }
    public string DisplayName { get; set; }
    public string ObjectId { get; set; }
    public string SuperTypeId { get; set; }
  }
}
