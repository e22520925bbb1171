namespace PriraTor.Connectors.VelviNix.Ecm.Library.Models
{
    /// <summary>
    /// A workflow task action.
    /// </summary>
    public class TaskInfo
    {
        public string TaskName { get; set; }

        public int TaskID { get; set; }
    }
}
