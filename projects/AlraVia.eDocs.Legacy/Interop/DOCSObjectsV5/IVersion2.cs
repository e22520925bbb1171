namespace Interop.DOCSObjectsV5
{
    /// <summary>
    /// The version interface IVersion3 extends.
    /// </summary>
    public interface IVersion2
    {
    }
}
