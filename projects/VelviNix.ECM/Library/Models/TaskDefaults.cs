using System;

namespace PriraTor.Connectors.VelviNix.Ecm.Library.Models
{
    /// <summary>
    /// The default recipient and deadline of a task action (fields, as the client parses into them).
    /// </summary>
    public class TaskDefaults
    {
        public int RecipientId;

        public DeadlineTypes Deadline;

        public DateTime Date;

        public int Months;

        public int Days;

        public int Hours;

        public int Minutes;

        public int WorkingDays;
    }
}
