namespace Interop.DOCSObjectsV5
{
    /// <summary>
    /// How a DM form closed (FR_OK as 028's V6 FormsResults has it).
    /// </summary>
    public enum FormsResults
    {
        FR_ABORT = 2,
        FR_OK = 1
    }
}
