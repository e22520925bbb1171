namespace Interop.DOCSObjectsV5
{
    /// <summary>
    /// The error-information base of the DM objects.
    /// </summary>
    public interface IOMErrInfo
    {
    }
}
