// Stands in for the PCDPropertyList of the eDOCS DM client: a cursor over the properties an object returned.
using System.Collections.Generic;

namespace Interop.eDocsDM.PCDClient
{
    public abstract class PropertyList
    {
        private List<KeyValuePair<string, string>> _properties = new List<KeyValuePair<string, string>>();
        private int _current;

        internal void Fill(List<KeyValuePair<string, string>> properties) => _properties = properties;

        public int GetSize() => _properties.Count;

        public string GetCurrentPropertyName() => _properties[_current].Key;

        public object GetCurrentPropertyValue() => _properties[_current].Value;

        public int NextProperty() => ++_current < _properties.Count ? 0 : 1;
    }
}
