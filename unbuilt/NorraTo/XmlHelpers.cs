/*
 * Extension methods on XmlElement and XmlDocument for reading a child element's text with a
 * default and for appending a new text-valued child element.
 */
using System.Xml;

namespace NorraTo
{
	public static class XmlHelpers
	{
		public static string GetInnerText(this XmlElement Element, string AttributeName, string DefaultValue)
		{
			// Element[name] is the first child element with that name, not an attribute; without
			// one, DefaultValue is returned.
			if (Element[AttributeName] != null)
				return Element[AttributeName].InnerText;
			else
				return DefaultValue;
		}

		public static string GetInnerText(this XmlElement Element, string AttributeName)
		{
			return GetInnerText(Element, AttributeName, "");
		}

		public static XmlElement AddElementWithValue(this XmlDocument Document, XmlElement ParentElement, string Name, string NamespaceURI, string Value)
		{
			XmlElement Element = Document.CreateElement(Name, NamespaceURI);
			Element.InnerText = Value;
			ParentElement.AppendChild(Element);
			return Element;
		}
	}
}
