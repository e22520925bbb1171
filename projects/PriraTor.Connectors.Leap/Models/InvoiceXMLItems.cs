using System.Runtime.Serialization;
using PriraTor.Connectors.Leap.Models;

/// <summary>
/// This class define all the InvoiceXMLItems attributes from the Invoice Model.
/// </summary>
namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class InvoiceXMLItems
    {
        /// <summary>
        /// Both members hold XML as raw text; it is not parsed or validated here.
        /// </summary>
        [DataMember(Name = "xmldisplayitems", EmitDefaultValue = false)]
        public string Xmldisplayitems { get; set; }

        [DataMember(Name = "xmlfeesumary", EmitDefaultValue = false)]
        public string Xmlfeesumary { get; set; }
    }
}
