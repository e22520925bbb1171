namespace Interop.DOCSObjectsV5
{
    /// <summary>
    /// The folders a profile is filed in.
    /// </summary>
    public interface Projects : IProjects
    {
    }
}
