namespace LivelinkECM.Interfaces
{
    /// <summary>
    /// A sub-folder (or compound document) on the path below an upload's parent node, with what it gets when
    /// it is created.
    /// </summary>
    public struct ContainerProperties_Struct
    {
        public string DisplayName;
        public ContainerType_Enum ContainerType;
        public string Nickname;
        public int ClassificationID;
        public bool MarkOffical;
        public CategoryValue[] CategoryValues;
    }
}
