/*
 * Describes an error entry with an id, a description, an optional auto-correct flag and a
 * free-form Info map. Id and AutoCorrect are nullable, so missing keys stay null.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    [DataContract]
    public class ErrorModel
    {
        #region /* FIELD */ Members

        [DataMember(Name = "Id", EmitDefaultValue = false)]
        public long? Id { get; set; }

        [DataMember(Name = "Description", EmitDefaultValue = false)]
        public string Description { get; set; }

        [DataMember(Name = "AutoCorrect", EmitDefaultValue = false)]
        public bool? AutoCorrect { get; set; }

        /// <summary>
        /// Info values are typed as object, so their runtime types depend on the serializer and
        /// must be checked before casting.
        /// </summary>
        [DataMember(Name = "Info", EmitDefaultValue = false)]
        public Dictionary<string, object> Info { get; set; }

        #endregion // END "FIELD { get; set; }" Members
    }
}
