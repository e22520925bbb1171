/*
 * Integer data value; any Values entry may be nil on the wire and is then read as a null int?.
 */
namespace PriraTor.Plugins.LivelinkECM.Connectors.WebServices.DocumentManagementV100
{
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:DocMan.service.livelink.alravia.com")]
    public class IntegerValue : DataValue
    {
        [System.Xml.Serialization.XmlElementAttribute("Values", IsNullable=true)]
        public int?[] Values { get; set; }
    }
}
