using System.Runtime.Serialization;

namespace PriraTor.Connectors.QuabeVex.ContentManager.Import
{
    /// <summary>
    /// Models a search expression for Content Manager.
    /// </summary>
    [DataContract]
    public class SearchVariable
    {
        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        [DataMember(Order = 1)]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the data type.
        /// </summary>
        /// <value>
        /// The data type.
        /// </value>
        [DataMember(Order = 2)]
        public VariableDataTypes DataType { get; set; }

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        /// <value>
        /// The value.
        /// </value>
        [DataMember(Order = 3)]
        public string Value { get; set; }

        /// <summary>
        /// Gets or sets the minimum.
        /// </summary>
        /// <value>
        /// The minimum.
        /// </value>
        [DataMember(Order = 4)]
        public string Minimum { get; set; }

        /// <summary>
        /// Gets or sets the maximum.
        /// </summary>
        /// <value>
        /// The maximum.
        /// </value>
        [DataMember(Order = 5)]
        public string Maximum { get; set; }

        /// <summary>
        /// Gets or sets the before search modifier.
        /// </summary>
        /// <value>
        /// The before search modifier.
        /// </value>
        [DataMember(Order = 6)]
        public string BeforeSearchModifier { get; set; }

        /// <summary>
        /// Gets or sets the after search modifier.
        /// </summary>
        /// <value>
        /// The after search modifier.
        /// </value>
        [DataMember(Order = 7)]
        public string AfterSearchModifier { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to save on completion.
        /// </summary>
        /// <value>
        /// <c>true</c> if [save on completion]; otherwise, <c>false</c>.
        /// </value>
        [DataMember(Order = 8)]
        public bool SaveOnCompletion { get; set; }

        /// <summary>
        /// Shallow copy; every member is a string, enum or bool, so nothing is shared with the copy
        /// in a way that later changes could reach.
        /// </summary>
        public SearchVariable Clone()
        {
            return (SearchVariable)MemberwiseClone();
        }
    }
}
