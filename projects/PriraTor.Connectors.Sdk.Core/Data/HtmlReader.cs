using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Xml;
using PriraTor.Connectors.Sdk.Core;

namespace PriraTor.Connectors.Sdk.Data;

/// <summary>
/// Reads HTML leniently, as a browser does: names in lower case, unclosed and stray end tags, void elements, script and
/// style text taken as it stands; comments, doctypes and processing instructions are left out.
/// </summary>
public static class HtmlReader
{
    static readonly Regex Token = new(@"<!--.*?(-->|$)|<[!?][^>]*>|<(?<end>/)?(?<name>[A-Za-z][^\s/>]*)(?<attributes>(?:[^>""']|""[^""]*""|'[^']*')*)>|(?<text>[^<]+|<)", RegexOptions.Singleline);

    static readonly Regex Attribute = new(@"(?<name>[^\s=/""'>]+)(?:\s*=\s*(?:""(?<value>[^""]*)""|'(?<value>[^']*)'|(?<value>[^\s>]+)))?");

    static readonly HashSet<string> VoidElements = new() { "area", "base", "br", "col", "embed", "hr", "img", "input", "link", "meta", "param", "source", "track", "wbr" };

    /// <summary>The document of the HTML text; text that is only white space is kept when keep_whitespace is set.</summary>
    public static HtmlDocument FromText(string html, bool keep_whitespace, IContextBase context)
    {
        var document = new XmlDocument();
        var root = (XmlElement)document.AppendChild(document.CreateElement("html"));
        var open = new List<XmlElement> { root };
        html ??= "";
        for (var token = Token.Match(html); token.Success; token = token.NextMatch())
        {
            if (token.Groups["text"].Success)
            {
                AppendText(open.Last(), WebUtility.HtmlDecode(token.Value), keep_whitespace);
                continue;
            }
            if (!token.Groups["name"].Success)
                continue;
            var name = XmlConvert.EncodeLocalName(token.Groups["name"].Value.ToLowerInvariant());
            if (token.Groups["end"].Success)
            {
                // An end tag closes its element and those left open inside it; one with nothing to close is dropped.
                var index = open.FindLastIndex(element => element.Name == name);
                if (index > 0)
                    open.RemoveRange(index, open.Count - index);
                continue;
            }
            var element = name == "html" ? root : (XmlElement)open.Last().AppendChild(document.CreateElement(name));
            foreach (Match attribute in Attribute.Matches(token.Groups["attributes"].Value))
            {
                element.SetAttribute(XmlConvert.EncodeLocalName(attribute.Groups["name"].Value.ToLowerInvariant()),
                    SimpleXmlDocument.SanitizeXmlString(WebUtility.HtmlDecode(attribute.Groups["value"].Value)));
            }
            if (name is "script" or "style")
            {
                var end = html.IndexOf("</" + name, token.Index + token.Length, StringComparison.OrdinalIgnoreCase);
                end = end < 0 ? html.Length : end;
                AppendText(element, html.Substring(token.Index + token.Length, end - token.Index - token.Length), keep_whitespace);
                token = Token.Match(html, end);
                if (!token.Success)
                    break;
                continue;
            }
            if (element != root && !VoidElements.Contains(name) && !token.Groups["attributes"].Value.TrimEnd().EndsWith("/"))
                open.Add(element);
        }
        return new HtmlDocument(document, context);
    }

    static void AppendText(XmlElement element, string text, bool keep_whitespace)
    {
        if (keep_whitespace || !string.IsNullOrWhiteSpace(text))
            element.AppendChild(element.OwnerDocument.CreateTextNode(SimpleXmlDocument.SanitizeXmlString(text)));
    }
}
