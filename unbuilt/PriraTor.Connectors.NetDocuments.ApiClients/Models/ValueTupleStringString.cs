using System.Runtime.Serialization;


namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{ 
    /// <summary>
    /// Item1 and Item2 are left out of the output when null, so a tuple with both unset serialises
    /// as an empty object.
    /// </summary>
    [DataContract]
    public class ValueTupleStringString
    {
        /// <summary>
        /// Gets or Sets Item1
        /// </summary>
        [DataMember(Name="Item1", EmitDefaultValue=false)]
        public string Item1 { get; set; }

        /// <summary>
        /// Gets or Sets Item2
        /// </summary>
        [DataMember(Name="Item2", EmitDefaultValue=false)]
        public string Item2 { get; set; }
    }
}
