namespace Interop.DOCSObjectsV5
{
    /// <summary>
    /// The kinds of form item.
    /// </summary>
    public enum EItemTypes
    {
        ITEM_TYPE_FORM,
        ITEM_TYPE_FORM_VIRTUAL
    }
}
