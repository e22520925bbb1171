/*
 * Plain settable description of one object: its id, name, class, version, parent, container flag
 * and child count, plus sequences of children, catalogues, keywords and links. Children holds more
 * ObjectInfo values, so one instance can describe a tree. Search results are converted into this
 * type.
 */
using System.Collections.Generic;

namespace PriraTor.Connectors.ObjectiveWebTalk.Library.DataTypes
{
  public class ObjectInfo
  {
    public string Id { get; set; }
    public string Name { get; set; }
    public string ClassName { get; set; }
    public VersionInfo Version { get; set; }
    public ParentInfo Parent { get; set; }
    public bool IsContainer { get; set; }
    /// <summary>
    /// Set on its own and never derived from Children, so the two can disagree.
    /// </summary>
    public long ChildCount { get; set; }
    public IEnumerable<ObjectInfo> Children { get; set; }
    public IEnumerable<CatalogueInfo> Catalogues { get; set; }
    public IEnumerable<KeywordInfo> Keywords { get; set; }
    public IEnumerable<LinkInfo> Links { get; set; }
  }
}
