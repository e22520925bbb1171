/*
 * A definable table entry for a matter write, positioned by order and displaySequence and carrying
 * field id and value pairs. Its fields list uses MattersWriteField, the same type as card tables.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class MattersWriteDefinableTable
    {
        #region Nullable Properties

        [DataMember(Name = "order", EmitDefaultValue = false)]
        public Nullable<int> Order { get; set; }
        [DataMember(Name = "displaySequence", EmitDefaultValue = false)]
        public Nullable<int> DisplaySequence { get; set; }
        [DataMember(Name = "definableTableId", EmitDefaultValue = false)]
        public string DefinableTableId { get; set; }
        [DataMember(Name = "fields", EmitDefaultValue = false)]
        public List<MattersWriteField> Fields { get; set; }

        #endregion
    }
}
