using System.Xml.Linq;

namespace PriraTor.Connectors.MelriDex.Library
{
    public class PropertySetField
    {
        public PropertySetField(XElement element)
        {
            FieldName = (string)element.Attribute("FieldName");
            Caption = (string)element.Attribute("Caption");
            DataType = (string)element.Attribute("DataType");
            DataLength = (int)element.Attribute("DataLength");
            Required = (bool)element.Attribute("Required");
            ControlType = (string)element.Attribute("ControlType");
        }

        public string FieldName { get; }

        public string Caption { get; }

        /// <summary>
        /// CHAR, NUMBER, DATE or BOOLEAN.
        /// </summary>
        public string DataType { get; }

        public int DataLength { get; }

        public bool Required { get; }

        /// <summary>
        /// How the field is edited: TEXT, COMBO, LIST BOX, LOOKUP or CHECK BOX.
        /// </summary>
        public string ControlType { get; }
    }
}
