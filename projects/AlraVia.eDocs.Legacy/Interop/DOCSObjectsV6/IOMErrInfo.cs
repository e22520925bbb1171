namespace Interop.DOCSObjectsV6
{
    /// <summary>
    /// The error-information base of the DM objects.
    /// </summary>
    public interface IOMErrInfo
    {
    }
}
