namespace Interop.DOCSObjectsV6
{
    /// <summary>
    /// The transfer callback a version's download and upload take.
    /// </summary>
    public interface DocTransferNotify
    {
    }
}
