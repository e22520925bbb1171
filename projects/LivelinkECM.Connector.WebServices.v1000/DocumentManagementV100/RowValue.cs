/*
 * One row of a table value, holding nested DataValue items as repeated Values elements.
 */
namespace PriraTor.Plugins.LivelinkECM.Connectors.WebServices.DocumentManagementV100
{
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:DocMan.service.livelink.alravia.com")]
    public class RowValue : DataValue
    {
        [System.Xml.Serialization.XmlElementAttribute("Values")]
        public DataValue[] Values { get; set; }
    }
}
