using System.Xml;

namespace PriraTor.Connectors.Shared.Core.Xml
{
    /// <summary>
    /// An element of a SimpleXmlDocument.
    /// </summary>
    internal class SimpleXmlNode
    {
        private readonly XmlNode _node;

        internal SimpleXmlNode(XmlNode node)
        {
            _node = node;
        }

        public SimpleXmlNode AppendChildNode(string name)
        {
            return new SimpleXmlNode(_node.AppendChild(_node.OwnerDocument.CreateElement(name)));
        }

        /// <summary>
        /// Adds a child element holding the text (escaped as XML); a null text gives an empty element.
        /// </summary>
        public SimpleXmlNode AppendChildNodeWithText(string name, string text)
        {
            var child = AppendChildNode(name);
            child._node.InnerText = text ?? string.Empty;
            return child;
        }
    }
}
