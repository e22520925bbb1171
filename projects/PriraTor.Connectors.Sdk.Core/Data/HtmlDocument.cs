using System.Xml;
using PriraTor.Connectors.Sdk.Core;

namespace PriraTor.Connectors.Sdk.Data;

/// <summary>An HTML document read by HtmlReader, as an XML tree under an html root element.</summary>
public class HtmlDocument
{
    readonly XmlDocument _document;

    readonly IContextBase _logger;

    internal HtmlDocument(XmlDocument document, IContextBase logger)
    {
        _document = document;
        _logger = logger;
    }

    /// <summary>The document as XML (the same tree, not a copy).</summary>
    public SimpleXmlDocument ToXmlDocument()
    {
        return new SimpleXmlDocument(_logger, _document);
    }
}
