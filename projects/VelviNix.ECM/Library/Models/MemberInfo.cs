namespace PriraTor.Connectors.VelviNix.Ecm.Library.Models
{
    /// <summary>
    /// A user or group of the ECM server.
    /// </summary>
    public class MemberInfo
    {
        public int MemberID { get; set; }

        public string MemberName { get; set; }
    }
}
