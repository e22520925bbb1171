/*
 * Links a parent table to a child table by id, with an order position and a singleton flag.
 */
namespace PriraTor.Connectors.Leap.ApiClients.Models
{
    using System.Runtime.Serialization;
    
    [DataContract]
    public class RelationJson
    {
        [DataMember(Name = "parentTableId", EmitDefaultValue = false)]	
        public string ParentTableId { get; set; }		
        [DataMember(Name = "childTableId", EmitDefaultValue = false)]	
        public string ChildTableId { get; set; }		
        /// <summary>
        /// An order of 0 is still written, because null is the only default value for int?.
        /// </summary>
        [DataMember(Name = "order", EmitDefaultValue = false)]	
        public int? Order { get; set; }		
        [DataMember(Name = "singleton", EmitDefaultValue = false)]	
        public bool? Singleton { get; set; }		
    }
}
