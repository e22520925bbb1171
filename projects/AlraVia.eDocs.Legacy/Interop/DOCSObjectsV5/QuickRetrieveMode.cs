namespace Interop.DOCSObjectsV5
{
    /// <summary>
    /// What the document search dialog retrieves.
    /// </summary>
    public enum QuickRetrieveMode
    {
        QR_GET_DOCS
    }
}
