namespace PriraTor.Connectors.VelviNix.Ecm.Library.Models
{
    /// <summary>
    /// A call type.
    /// </summary>
    public class CallTypeInfo
    {
        public int TypeID { get; set; }

        public string TypeName { get; set; }
    }
}
