using System.IO;
using System.Text;

namespace PriraTor.Connectors.Bellerio.PEPPOL.Xml;

/// <summary>A StringWriter that reports UTF-8, so the XML declaration says encoding="utf-8".</summary>
public class Utf8StringWriter : StringWriter
{
    public Utf8StringWriter(StringBuilder sb) : base(sb)
    {
    }

    public override Encoding Encoding => Encoding.UTF8;
}
