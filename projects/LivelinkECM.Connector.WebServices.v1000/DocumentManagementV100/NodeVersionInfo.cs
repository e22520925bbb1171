/*
 * Version details of a node: a version number, an advanced-control flag, and each Version as a
 * repeated Versions element.
 */
namespace PriraTor.Plugins.LivelinkECM.Connectors.WebServices.DocumentManagementV100
{
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:DocMan.service.livelink.alravia.com")]
    public class NodeVersionInfo
    {
        public int VersionNum { get; set; }
        public bool AdvancedVersionControl { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("Versions")]
        public Version[] Versions { get; set; }
    }
}
