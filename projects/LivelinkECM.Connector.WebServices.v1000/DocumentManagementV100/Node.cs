/*
 * Shape of a node as the node calls exchange it: integer IDs locate the node, its parent and its
 * volume, and the nested container, permission, version and metadata objects stay null when a
 * reply omits them.
 */
namespace PriraTor.Plugins.LivelinkECM.Connectors.WebServices.DocumentManagementV100
{
    /// <summary>
    /// A node: folder, document, workspace, category...
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:DocMan.service.livelink.alravia.com")]
    public class Node
    {
        public int ID { get; set; }
        public int ParentID { get; set; }
        public int VolumeID { get; set; }
        public string Name { get; set; }
        public string Nickname { get; set; }
        public string Type { get; set; }
        public int? Catalog { get; set; }
        public NodeContainerInfo ContainerInfo { get; set; }
        public NodePermissions Permissions { get; set; }
        public NodeVersionInfo VersionInfo { get; set; }
        public Metadata Metadata { get; set; }
    }
}
