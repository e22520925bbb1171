/*
 * Tree element kinds, with the values 1 and 3. The value 2 is not a member.
 */
namespace LUILib
{
    using System.Runtime.InteropServices;

    [Guid("3690ECD9-AADF-4F8A-A5A4-53AB9E9BD9F7")]
    public enum XMLTreeElement
    {
        XMLNode = 1,
        XMLElement = 3,
    }
}
