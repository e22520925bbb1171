/*
 * Supplier reuses every member of Contact unchanged, adding only a distinct type.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace PriraTor.Connectors.Bellerio.PEPPOL.Xml.Models
{
    [DataContract]
    public class Supplier : Contact
    {
    }
}
