namespace Interop.DOCSObjectsV5
{
    /// <summary>
    /// The DM application object (DMClient5 creates it by its class id).
    /// </summary>
    public interface Application : IApplication5
    {
    }
}
