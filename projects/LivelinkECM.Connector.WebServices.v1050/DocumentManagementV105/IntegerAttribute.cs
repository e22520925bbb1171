/*
 * Integer-valued attribute for the document service, extending Attribute with ValidValues and
 * Values arrays of nullable longs.
 */
namespace PriraTor.Plugins.LivelinkECM.Connectors.WebServices.DocumentManagementV105
{
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:DocMan.service.livelink.alravia.com")]
    public class IntegerAttribute : Attribute
    {
        /// <summary>
        /// IsNullable=true writes a null entry as an xsi:nil element, so the entry keeps its
        /// position in the list.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ValidValues", IsNullable=true)]
        public long?[] ValidValues { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("Values", IsNullable=true)]
        public long?[] Values { get; set; }
    }
}
