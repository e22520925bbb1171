namespace LivelinkECM.Interfaces
{
    /// <summary>
    /// A node (workspace, folder, document...) as the connectors read it; the version fields are set for
    /// documents only.
    /// </summary>
    public class NodeInfo
    {
        public int ID;
        public int VolumeId;
        public string Name;
        public NodeTypes SubType;
        public DisplayTypes Display;
        public bool Container;
        public bool PermCreateNode;
        public bool PermDelete;
        public bool PermSee;
        public bool PermSeeContents;
        public int VersionNum;
        public bool UsesAdvancedVersioning;
        public string FileType;
        public int Major;
        public int Minor;
    }
}
