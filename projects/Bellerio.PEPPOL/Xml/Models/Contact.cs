using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace PriraTor.Connectors.Bellerio.PEPPOL.Xml.Models;

/// <summary>
/// XML model of a customer or supplier: the four contact fields ModelConverter maps.
/// </summary>
[DataContract]
public class Contact
{
    [XmlElement("Id")]
    public string Id { get; set; }

    [XmlElement("Name")]
    public string Name { get; set; }

    [XmlElement("ABN")]
    public string ABN { get; set; }

    [XmlElement("Email")]
    public string Email { get; set; }
}
