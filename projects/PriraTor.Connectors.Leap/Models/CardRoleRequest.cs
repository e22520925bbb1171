using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;


namespace PriraTor.Connectors.Leap.Models
{ 
    /// <summary>
    /// Model request for updating cardroles on a card
    /// </summary>
    [DataContract]
    public class CardRoleRequest 
    {

        /// <summary>
        /// Gets or Sets TableId
        /// </summary>
        [DataMember(Name="tableId", EmitDefaultValue=false)]
        public string TableId { get; set; }

        /// <summary>
        /// Gets or Sets CardId
        /// </summary>
        [DataMember(Name="cardId", EmitDefaultValue=false)]
        public string CardId { get; set; }

        /// <summary>
        /// Gets or Sets DisplayOrder
        /// </summary>
        [DataMember(Name="__displayOrder", EmitDefaultValue=false)]
        public int? DisplayOrder { get; set; }

        /// <summary>
        /// Gets or Sets FileOrder
        /// </summary>
        [DataMember(Name="__fileOrder", EmitDefaultValue=false)]
        public int? FileOrder { get; set; }

        /// <summary>
        /// Gets or Sets RelatedTables
        /// </summary>
        [DataMember(Name="__relatedTables", EmitDefaultValue=false)]
        public List<string> RelatedTables { get; set; }

        /// <summary>
        /// Gets or Sets RelatedParentTableId
        /// </summary>
        [DataMember(Name="__relatedParentTableId", EmitDefaultValue=false)]
        public string RelatedParentTableId { get; set; }

        /// <summary>
        /// Gets or Sets MatterCardId
        /// </summary>
        [DataMember(Name="__matterCardId", EmitDefaultValue=false)]
        public string MatterCardId { get; set; }

        /// <summary>
        /// Gets or Sets Reference
        /// </summary>
        [DataMember(Name="reference", EmitDefaultValue=false)]
        public string Reference { get; set; }

        /// <summary>
        /// Gets or Sets CardPersonList
        /// </summary>
        [DataMember(Name="cardPersonList", EmitDefaultValue=false)]
        public List<string> CardPersonList { get; set; }

        /// <summary>
        /// Gets or Sets RelatedTable
        /// </summary>
        [DataMember(Name="relatedTable", EmitDefaultValue=false)]
        public TableInCardRole RelatedTable { get; set; }

        /// <summary>
        /// Gets or Sets MatterDescriptions
        /// </summary>
        [DataMember(Name="matterDescriptions", EmitDefaultValue=false)]
        public MatterDescriptionJson MatterDescriptions { get; set; }

    }
}
