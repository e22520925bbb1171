/*
 * One entry of a node's version list: a file type text plus major and minor version numbers.
 */
namespace PriraTor.Plugins.LivelinkECM.Connectors.WebServices.DocumentManagementV100
{
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:DocMan.service.livelink.alravia.com")]
    public class Version
    {
        public string FileType { get; set; }
        public int VerMajor { get; set; }
        public int VerMinor { get; set; }
    }
}
