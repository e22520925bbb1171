using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace PriraTor.Connectors.ObjectiveWebTalk.WebTalk.CreateDocument
{
    [GeneratedCode("System.Xml", "4.6.1586.0")]
    [Serializable]
    [XmlType(IncludeInSchema = false)]
    public enum ItemChoiceType
    {
        idObject,
        textUserSignon
    }
}
