namespace LivelinkECM.Interfaces
{
    /// <summary>
    /// How a node is listed (the server's catalog value).
    /// </summary>
    public enum DisplayTypes
    {
        Normal = 0,
        Featured = 1,
        Hidden = 2
    }
}
