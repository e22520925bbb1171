/*
 * Status codes for a print task. TaskNotFound is -1, and the rest run 0 to 4 in order.
 */
namespace LUILib
{
    using System.Runtime.InteropServices;

    [Guid("3690ECD6-AADF-4F8A-A6B4-53AB9EABD9F7")]
    public enum PrintTaskStatus
    {
        TaskNotFound = -1,
        TaskWaiting = 0,
        TaskPrinting = 1,
        TaskError = 2,
        TaskCancelled = 3,
        TaskCompleted = 4,
    }
}
