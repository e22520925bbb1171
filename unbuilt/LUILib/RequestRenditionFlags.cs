/*
 * Rendition request options: zero is the default and 1 is RendWait.
 */
namespace LUILib
{
    using System.Runtime.InteropServices;

    [Guid("3690ECE9-AADF-4F8B-A5A4-53AB9E9BD9F7")]
    public enum RequestRenditionFlags
    {
        RendDefault = 0,
        RendWait = 1,
    }
}
