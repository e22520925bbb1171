/*
 * Describes one table entry by its id, class name, table name and document name, with a table type
 * and several flags, all under camelCase wire keys.
 */
namespace PriraTor.Connectors.Leap.ApiClients.Models
{
    using System.Runtime.Serialization;
    
    [DataContract]
    public class TablesList
    {
        [DataMember(Name = "id", EmitDefaultValue = false)]	
        public string Id { get; set; }		
        [DataMember(Name = "className", EmitDefaultValue = false)]	
        public string ClassName { get; set; }		
        [DataMember(Name = "tableName", EmitDefaultValue = false)]	
        public string TableName { get; set; }		
        [DataMember(Name = "docName", EmitDefaultValue = false)]	
        public string DocName { get; set; }		
        /// <summary>
        /// The four flags are nullable bools, so false is still written while null is dropped, and
        /// null and false stay distinct.
        /// </summary>
        [DataMember(Name = "basedOnCard", EmitDefaultValue = false)]	
        public bool? BasedOnCard { get; set; }		
        [DataMember(Name = "legalRates", EmitDefaultValue = false)]	
        public bool? LegalRates { get; set; }		
        [DataMember(Name = "apiTable", EmitDefaultValue = false)]	
        public bool? ApiTable { get; set; }		
        [DataMember(Name = "tableType", EmitDefaultValue = false)]	
        public string TableType { get; set; }		
        /// <summary>
        /// Here deleteCode is a bool, unlike the integer deleteCode in the staff record model.
        /// </summary>
        [DataMember(Name = "deleteCode", EmitDefaultValue = false)]	
        public bool? DeleteCode { get; set; }		
    }
}
