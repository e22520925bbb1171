/*
 * One entry of NodeVersionInfo.Versions: a file type string with separate major and minor version
 * numbers as longs.
 */
namespace PriraTor.Plugins.LivelinkECM.Connectors.WebServices.DocumentManagementV105
{
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:DocMan.service.livelink.alravia.com")]
    public class Version
    {
        public string FileType { get; set; }
        public long VerMajor { get; set; }
        public long VerMinor { get; set; }
    }
}
