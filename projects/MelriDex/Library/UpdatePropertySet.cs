using System.Collections.Generic;

namespace PriraTor.Connectors.MelriDex.Library
{
    /// <summary>
    /// A row of field values to add to a document in a property set; version 0 means the set's current version.
    /// </summary>
    public class UpdatePropertySet
    {
        public string Name { get; set; }

        public int Version { get; set; }

        public List<UpdatePropertySetField> Fields { get; set; } = new List<UpdatePropertySetField>();
    }
}
