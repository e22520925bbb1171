/*
 * Plain value structs for a named, versioned set of field name and value strings.
 */
using System;

namespace DorsaRix.Interfaces
{
    public struct PropertySet
    {
        public string Name;
        public PropertySetField[] Fields;
        public int Version;
    }

    public struct PropertySetField
    {
        public string Name;
        public string Value;
    }
}
