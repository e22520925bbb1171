namespace Interop.DOCSObjectsV5
{
    /// <summary>
    /// How a profile form is shown.
    /// </summary>
    public enum ShowProfileOptions
    {
        SP_ShowDocumentProfile
    }
}
