namespace Interop.DOCSObjectsV5
{
    /// <summary>
    /// The DM client's document search dialog.
    /// </summary>
    public interface QuickRetrieve : IQuickRetrieve
    {
    }
}
