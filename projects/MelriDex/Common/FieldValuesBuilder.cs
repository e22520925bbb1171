using System;
using System.Collections.Generic;
using PriraTor.Connectors.MelriDex.Library;

namespace PriraTor.Connectors.MelriDex.Common
{
    /// <summary>
    /// Gathers an upload's property set field values into property set rows: one row a set and version, except that
    /// each NAPIER_KEYWORDS value gets a row of its own (one keyword a row).
    /// </summary>
    internal class FieldValuesBuilder
    {
        private const string KEYWORDS_PROPERTY_SET = "NAPIER_KEYWORDS";

        public List<UpdatePropertySet> PropertySets { get; } = new List<UpdatePropertySet>();

        /// <summary>
        /// Adds the value to the set's row of that version (0: the first row of the set, whatever its version).
        /// </summary>
        public void AddPropertySetField(string property_set_name, int property_set_version, string field_name, string field_value)
        {
            var property_set = property_set_name == KEYWORDS_PROPERTY_SET ? null : PropertySets.Find(set =>
                string.Equals(set.Name, property_set_name, StringComparison.CurrentCultureIgnoreCase) && (property_set_version == 0 || set.Version == property_set_version));
            if (property_set == null)
            {
                property_set = new UpdatePropertySet { Name = property_set_name, Version = property_set_version };
                PropertySets.Add(property_set);
            }

            property_set.Fields.Add(new UpdatePropertySetField { Name = field_name, Value = field_value });
        }
    }
}
