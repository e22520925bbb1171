namespace Interop.DOCSObjectsV5
{
    /// <summary>
    /// One form of a library.
    /// </summary>
    public interface DOCSForm : IDOCSForm
    {
    }
}
