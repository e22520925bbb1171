namespace LivelinkECM.Interfaces.Classes
{
    /// <summary>
    /// A category definition at one version, with its attribute definitions.
    /// </summary>
    public class CategoryInfo
    {
        public int ID;
        public int Version;
        public string Name;
        public AttributeInfo[] Attributes;
    }
}
