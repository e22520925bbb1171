using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace PriraTor.Connectors.MelriDex.Library
{
    /// <summary>
    /// A property set definition: a named group of fields a document can carry rows of.
    /// </summary>
    public class PropertySet
    {
        public PropertySet(XElement element)
        {
            Name = (string)element.Attribute("Name");
            Caption = (string)element.Attribute("Caption");
            Fields = element.Elements("Fields").Elements().Select(field => new PropertySetField(field)).ToList();
        }

        public string Name { get; }

        public string Caption { get; }

        public List<PropertySetField> Fields { get; }
    }
}
