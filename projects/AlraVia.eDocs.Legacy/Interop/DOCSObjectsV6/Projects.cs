namespace Interop.DOCSObjectsV6
{
    /// <summary>
    /// The folders a profile is filed in.
    /// </summary>
    public interface Projects : IProjects
    {
    }
}
