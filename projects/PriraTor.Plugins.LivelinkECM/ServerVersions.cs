namespace PriraTor.Plugins.LivelinkECM
{
    /// <summary>
    /// Content Server versions; each but 9.7 has its connector DLL.
    /// </summary>
    internal enum ServerVersions
    {
        V9_7,
        V10_0,
        V10_5
    }
}
