using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using PriraTor.Connectors.Sdk.Core;

namespace PriraTor.Connectors.Sdk.Data;

/// <summary>Builds a small XML document (index and metadata files) node by node.</summary>
public class SimpleXmlDocument
{
    readonly IContextBase _logger;

    readonly XmlDocument _document = new XmlDocument();

    public SimpleXmlDocument(IContextBase logger)
    {
        _logger = logger;
    }

    internal SimpleXmlDocument(IContextBase logger, XmlDocument document)
    {
        _logger = logger;
        _document = document;
    }

    /// <summary>The root element; null until CreateDefaultDocumentNode is called.</summary>
    public SimpleXmlNode DocumentNode => _document.DocumentElement == null ? null : new SimpleXmlNode(_document.DocumentElement);

    /// <summary>Starts the document (XML declaration, UTF-8) with a root element of that name.</summary>
    public SimpleXmlNode CreateDefaultDocumentNode(string root_name)
    {
        _document.RemoveAll();
        _document.AppendChild(_document.CreateXmlDeclaration("1.0", "utf-8", null));
        return new SimpleXmlNode((XmlElement)_document.AppendChild(_document.CreateElement(root_name)));
    }

    /// <summary>Writes the document to a file; false (logged) when that fails.</summary>
    public bool Save(string file_path)
    {
        try
        {
            using var writer = new StreamWriter(file_path, false, new UTF8Encoding(false));
            return Save(writer, true);
        }
        catch (Exception ex)
        {
            _logger.LogException(LogLevel.Error, ex);
            return false;
        }
    }

    public bool Save(TextWriter writer, bool indent = false)
    {
        using (var xml_writer = XmlWriter.Create(writer, new XmlWriterSettings { Indent = indent, CloseOutput = false }))
        {
            _document.Save(xml_writer);
        }
        writer.Flush();
        return true;
    }

    /// <summary>The text without the characters XML 1.0 does not allow; null gives "".</summary>
    public static string SanitizeXmlString(string text)
    {
        return new string((text ?? "").Where(XmlConvert.IsXmlChar).ToArray());
    }
}
