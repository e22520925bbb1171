namespace PriraTor.Connectors.VelviNix.Ecm.Library.Models
{
    /// <summary>
    /// How a task's default deadline is given: none, a date or calendar interval, or a number of working days.
    /// </summary>
    public enum DeadlineTypes
    {
        None,
        Date,
        Period
    }
}
