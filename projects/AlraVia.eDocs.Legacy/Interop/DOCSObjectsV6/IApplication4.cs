namespace Interop.DOCSObjectsV6
{
    /// <summary>
    /// The application interface IApplication5 extends.
    /// </summary>
    public interface IApplication4
    {
    }
}
