namespace Interop.DOCSObjectsV5
{
    /// <summary>
    /// The DM application a library belongs to; its DST signs the PCD objects into the same session.
    /// </summary>
    public interface IApplication : IOMErrInfo
    {
        string DST { get; }
    }
}
