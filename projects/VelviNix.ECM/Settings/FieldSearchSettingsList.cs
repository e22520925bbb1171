using System.Collections.Generic;

namespace PriraTor.Connectors.VelviNix.Ecm.Settings
{
    /// <summary>
    /// The search fields of a view, in the order the form shows them.
    /// </summary>
    public class FieldSearchSettingsList : List<FieldSearchSettings>
    {
        public FieldSearchSettingsList()
        {
        }

        public FieldSearchSettingsList(IEnumerable<FieldSearchSettings> fields) : base(fields)
        {
        }
    }
}
