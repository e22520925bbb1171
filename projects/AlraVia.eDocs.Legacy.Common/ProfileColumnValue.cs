/*
 * Carries a column's name, type and value, all held as strings, as a value type.
 */
using System;

namespace PriraTor.Connectors.AlraVia.eDocs
{
    public struct ProfileColumnValue
    {
        public string Name { get; set; }
        public string Type { get; set; }
        public string Value { get; set; }
    }
}
