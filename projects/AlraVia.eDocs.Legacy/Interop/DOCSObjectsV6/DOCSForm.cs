namespace Interop.DOCSObjectsV6
{
    /// <summary>
    /// One form of a library.
    /// </summary>
    public interface DOCSForm : IDOCSForm
    {
    }
}
