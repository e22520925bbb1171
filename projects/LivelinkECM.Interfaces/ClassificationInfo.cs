namespace LivelinkECM.Interfaces
{
    /// <summary>
    /// A Records Management classification (a node of the classification tree).
    /// </summary>
    public class ClassificationInfo
    {
        public int ID;
        public string Name;
        public bool HasChildren;
    }
}
