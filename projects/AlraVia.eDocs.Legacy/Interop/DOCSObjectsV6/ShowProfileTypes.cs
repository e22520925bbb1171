namespace Interop.DOCSObjectsV6
{
    /// <summary>
    /// How a profile form is shown.
    /// </summary>
    public enum ShowProfileTypes
    {
        SP_DM
    }
}
