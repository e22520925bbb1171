using System;

namespace PriraTor.Connectors.VelviNix.Ecm.Library.Models
{
    /// <summary>
    /// A task to start on a document: the task action, who it goes to, and its deadline (a date, or the first
    /// positive period of Minutes, Hours, WorkDays, Days, Months, Years).
    /// </summary>
    public class CreateTaskOptions
    {
        public int TaskId { get; set; }

        public string TaskName { get; set; }

        public int AssigneeId { get; set; }

        public string AssigneeName { get; set; }

        public DateTime? Deadline { get; set; }

        public int Minutes { get; set; }

        public int Hours { get; set; }

        public int WorkDays { get; set; }

        public int Days { get; set; }

        public int Months { get; set; }

        public int Years { get; set; }
    }
}
