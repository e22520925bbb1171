namespace LivelinkECM.Interfaces
{
    /// <summary>
    /// Values for one category (at one version) of a node.
    /// </summary>
    public class CategoryValue
    {
        public int ID;
        public int Version;
        public AttributeValue[] Attributes;
    }
}
