using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace PriraTor.Connectors.ObjectiveWebTalk.WebTalk.CreateDocument
{
    [GeneratedCode("System.Xml", "4.6.1586.0")]
    [Serializable]
    [XmlType(Namespace="urn:objective.com", IncludeInSchema = false)]
    public enum ItemsChoiceType
    {
        [XmlEnum(":approvers")]
        approvers,

        [XmlEnum(":inherited")]
        inherited,

        [XmlEnum(":minimumApprovers")]
        minimumApprovers,

        [XmlEnum(":reminder")]
        reminder,
    }
}
