/*
 * Names a table placed in a card role, with its layout id, table id and description.
 */
namespace PriraTor.Connectors.Leap.ApiClients.Models
{
    using System.Runtime.Serialization;
    
    [DataContract]
    public class TableInCardRole
    {
        /// <summary>
        /// Name maps to the key __name with two leading underscores, and incoming bodies must use
        /// that exact key to fill it.
        /// </summary>
        [DataMember(Name = "__name", EmitDefaultValue = false)]	
        public string Name { get; set; }		
        [DataMember(Name = "layoutId", EmitDefaultValue = false)]	
        public string LayoutId { get; set; }		
        [DataMember(Name = "tableId", EmitDefaultValue = false)]	
        public string TableId { get; set; }		
        [DataMember(Name = "desc", EmitDefaultValue = false)]	
        public string Desc { get; set; }		
    }
}
