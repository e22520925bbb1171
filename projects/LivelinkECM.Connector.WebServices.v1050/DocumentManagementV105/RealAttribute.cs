/*
 * Real-valued attribute extending Attribute, with the same shape as the integer form but with
 * nullable double arrays for ValidValues and Values.
 */
namespace PriraTor.Plugins.LivelinkECM.Connectors.WebServices.DocumentManagementV105
{
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:DocMan.service.livelink.alravia.com")]
    public class RealAttribute : Attribute
    {
        /// <summary>
        /// A null entry serializes as an xsi:nil element instead of being dropped.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ValidValues", IsNullable=true)]
        public double?[] ValidValues { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("Values", IsNullable=true)]
        public double?[] Values { get; set; }
    }
}
