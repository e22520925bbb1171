/*
 * Choices for splitting export output: one file, or separate files per page or per blank.
 */
namespace Omnipage16
{
    public enum EXPFILEOPT
    {
        eExpOneFile,
        eExpSeparatePerPage,
        eExpSeparatePerBlank
    }
}
