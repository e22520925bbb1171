namespace Interop.DOCSObjectsV5
{
    /// <summary>
    /// The values a column lookup returns.
    /// </summary>
    public interface IBCCoreCtx
    {
        object GetVariantParam(string bstrKey);
    }
}
