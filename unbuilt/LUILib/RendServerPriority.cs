/*
 * Rendition server priorities. Default is 0, and High, Medium and Low run 1 to 3.
 */
namespace LUILib
{
    using System.Runtime.InteropServices;

    [Guid("3690ECE1-AADF-4F8B-A5A4-53AB9E9BD9F7")]
    public enum RendServerPriority
    {
        RendPriorityDefault = 0,
        RendPriorityHigh = 1,
        RendPriorityMedium = 2,
        RendPriorityLow = 3,
    }
}
