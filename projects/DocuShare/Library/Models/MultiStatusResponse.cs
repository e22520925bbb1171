using System.Collections.Generic;
using System.Xml.Serialization;

namespace PriraTor.Connectors.DocuShare.Library.Models
{
    /// <summary>
    /// A 207 Multi-Status answer: one response per object, each holding the requested properties as TProp.
    /// </summary>
    [XmlRoot("multistatus")]
    public class MultiStatusResponse<TProp>
    {
        [XmlElement("response")]
        public List<Response<TProp>> Responses { get; set; } = new List<Response<TProp>>();
    }
}
