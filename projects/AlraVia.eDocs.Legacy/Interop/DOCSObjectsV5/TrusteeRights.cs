namespace Interop.DOCSObjectsV5
{
    /// <summary>
    /// A trustee's rights, summed into a rights value.
    /// </summary>
    public enum TrusteeRights
    {
        TR_CAN_VIEW_PROFILE = 1,
        TR_CAN_EDIT_PROFILE = 2,
        TR_CAN_RETRIEVE = 4,
        TR_CAN_VIEW_DOCUMENT = 8,
        TR_CAN_EDIT_DOCUMENT = 16,
        TR_CAN_COPY = 32,
        TR_CAN_DELETE = 64,
        TR_CAN_CONTROL_ACCESS = 128
    }
}
