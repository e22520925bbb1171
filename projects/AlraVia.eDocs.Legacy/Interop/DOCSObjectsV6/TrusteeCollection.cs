namespace Interop.DOCSObjectsV6
{
    /// <summary>
    /// A profile's trustees (an IDispatch each, which embedded interop binds as dynamic).
    /// </summary>
    public interface TrusteeCollection : ITrusteeCollection
    {
        new dynamic this[object vIndex] { get; }
    }
}
