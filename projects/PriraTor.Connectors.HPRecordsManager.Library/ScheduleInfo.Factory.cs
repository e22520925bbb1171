/*
 * Converts a TRIM SDK schedule into a ScheduleInfo that carries only its Uri and name.
 */
namespace PriraTor.Connectors.HPRecordsManager.Library
{
    public partial class ScheduleInfo
    {
        /// <summary>A null schedule gives null.</summary>
        internal static ScheduleInfo FromSchedule(Interop.TRIMSDK.Schedule schedule)
        {
            return schedule == null ? null : new ScheduleInfo { Uri = schedule.Uri, Name = schedule.Name };
        }
    }
}
