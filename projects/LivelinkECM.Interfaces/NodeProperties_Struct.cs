namespace LivelinkECM.Interfaces
{
    /// <summary>
    /// A node named by its ID and volume ("id||volume" in fields).
    /// </summary>
    public struct NodeProperties_Struct
    {
        public int ID;
        public int Volume;
    }
}
