namespace Interop.DOCSObjectsV5
{
    /// <summary>
    /// How a profile is saved.
    /// </summary>
    public enum SaveOptions
    {
        SV_CheckIn_DoNotAttachVersion = 1,
        SV_CheckIn_KeepCheckedOut = 2,
        SV_PutAway = 4
    }
}
