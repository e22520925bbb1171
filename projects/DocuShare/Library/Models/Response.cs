using System.Collections.Generic;
using System.Xml.Serialization;

namespace PriraTor.Connectors.DocuShare.Library.Models
{
    /// <summary>
    /// One object of a multi-status answer: its property sets, each with the status they were read with.
    /// </summary>
    public class Response<TProp>
    {
        [XmlElement("propstat")]
        public List<PropStat<TProp>> PropStats { get; set; } = new List<PropStat<TProp>>();
    }
}
