namespace Interop.DOCSObjectsV6
{
    /// <summary>
    /// A trustee's privileges, summed into a rights value.
    /// </summary>
    public enum PrivilegesTypes
    {
        PRIVILEGE_VIEW_PROFILE = 1,
        PRIVILEGE_EDIT_PROFILE = 2,
        PRIVILEGE_RETRIEVE = 4,
        PRIVILEGE_VIEW_DOCUMENT = 8,
        PRIVILEGE_EDIT_DOCUMENT = 16,
        PRIVILEGE_COPY = 32,
        PRIVILEGE_DELETE = 64,
        PRIVILEGE_ADMINISTER = 128
    }
}
