/*
 * Server property selectors numbered 0 through 4 in sequence. They are not bit flags, so they are
 * not meant to be combined.
 */
namespace LUILib
{
    using System.Runtime.InteropServices;

    [Guid("3690ECE5-AADF-4F8A-A5A4-53AB9E9BD9F7")]
    public enum ServerProperties
    {
        ServerAppIni = 0,
        ServerSessionIni = 1,
        ServerSessionSection = 2,
        ServerLoginReadOnly = 3,
        ServerSessionNo = 4,
    }
}
