namespace Interop.DOCSObjectsV6
{
    /// <summary>
    /// The version interface IVersion3 extends.
    /// </summary>
    public interface IVersion2
    {
    }
}
