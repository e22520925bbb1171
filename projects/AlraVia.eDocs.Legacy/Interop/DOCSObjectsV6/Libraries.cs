namespace Interop.DOCSObjectsV6
{
    /// <summary>
    /// The libraries of the DM application.
    /// </summary>
    public interface Libraries : ILibraries
    {
    }
}
