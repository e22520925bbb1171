/*
 * Bundles GUIDs for a firm, a matter, a card and a document, a payload for each of them, and a
 * default file id.
 */
namespace PriraTor.Connectors.Leap.ApiClients.Models
{
    using System.Runtime.Serialization;
    
    [DataContract]
    public class SessionExecutionContext
    {
        /// <summary>
        /// The GUIDs are held as strings, so no format check happens when a value is assigned.
        /// </summary>
        [DataMember(Name = "firmGUID", EmitDefaultValue = false)]	
        public string FirmGUID { get; set; }		
        /// <summary>
        /// firmJSON, matterJSON and cardJSON are typed as object and accept any value, while
        /// documentJSON is a string and carries its payload as text.
        /// </summary>
        [DataMember(Name = "firmJSON", EmitDefaultValue = false)]	
        public object FirmJSON { get; set; }		
        [DataMember(Name = "matterGUID", EmitDefaultValue = false)]	
        public string MatterGUID { get; set; }		
        [DataMember(Name = "matterJSON", EmitDefaultValue = false)]	
        public object MatterJSON { get; set; }		
        [DataMember(Name = "cardGUID", EmitDefaultValue = false)]	
        public string CardGUID { get; set; }		
        [DataMember(Name = "cardJSON", EmitDefaultValue = false)]	
        public object CardJSON { get; set; }		
        [DataMember(Name = "documentGUID", EmitDefaultValue = false)]	
        public string DocumentGUID { get; set; }		
        [DataMember(Name = "documentJSON", EmitDefaultValue = false)]	
        public string DocumentJSON { get; set; }		
        [DataMember(Name = "defaultFileId", EmitDefaultValue = false)]	
        public string DefaultFileId { get; set; }		
    }
}
