namespace LivelinkECM.Interfaces
{
    /// <summary>
    /// Where an attribute stands: category and version, set and row for a set attribute, and its name.
    /// </summary>
    public class AttributeLink
    {
        public int CategoryID;
        public int CategoryVersion;
        public string SetName;
        public int RowIndex;
        public string Name;
        public AttributeTypes Type;
    }
}
