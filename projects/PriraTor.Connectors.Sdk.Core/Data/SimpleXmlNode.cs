using System.Linq;
using System.Xml;

namespace PriraTor.Connectors.Sdk.Data;

/// <summary>An element of a SimpleXmlDocument.</summary>
public class SimpleXmlNode
{
    readonly XmlElement _element;

    internal SimpleXmlNode(XmlElement element)
    {
        _element = element;
    }

    public SimpleXmlNode AppendChildNode(string name)
    {
        return new SimpleXmlNode((XmlElement)_element.AppendChild(_element.OwnerDocument.CreateElement(name)));
    }

    /// <summary>A child element holding the text (an empty element for null).</summary>
    public SimpleXmlNode AppendChildNodeWithText(string name, string text)
    {
        var child = AppendChildNode(name);
        child._element.InnerText = SimpleXmlDocument.SanitizeXmlString(text);
        return child;
    }

    public void AppendAttribute(string name, string value)
    {
        _element.SetAttribute(name, SimpleXmlDocument.SanitizeXmlString(value));
    }

    /// <summary>Appends a deep copy of a node (of any document) as a child.</summary>
    public SimpleXmlNode AppendNodeCopy(SimpleXmlNode node)
    {
        return new SimpleXmlNode((XmlElement)_element.AppendChild(_element.OwnerDocument.ImportNode(node._element, true)));
    }

    /// <summary>Removes every element of that name below this one.</summary>
    public void RemoveChild(string name)
    {
        foreach (var element in _element.GetElementsByTagName(name).Cast<XmlNode>().ToList())
        {
            element.ParentNode.RemoveChild(element);
        }
    }
}
