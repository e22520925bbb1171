/*
 * Plain holder pairing a catalogue id with the sequence of its field entries.
 */
using System.Collections.Generic;

namespace PriraTor.Connectors.ObjectiveWebTalk.Library.DataTypes
{
  public class CatalogueInfo
  {
    public string Id { get; set; }
    public IEnumerable<CatalogueFieldInfo> Fields { get; set; }
  }
}
