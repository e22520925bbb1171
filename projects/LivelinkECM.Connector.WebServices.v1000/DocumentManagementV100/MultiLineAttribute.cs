/*
 * Multi-line text attribute with optional Columns and Rows sizes; its string Values are written as
 * repeated elements.
 */
namespace PriraTor.Plugins.LivelinkECM.Connectors.WebServices.DocumentManagementV100
{
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:DocMan.service.livelink.alravia.com")]
    public class MultiLineAttribute : Attribute
    {
        public int? Columns { get; set; }
        public int? Rows { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("Values")]
        public string[] Values { get; set; }
    }
}
