using PriraTor.Connectors.QuabeVex.ContentManager.Library;
using System;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.QuabeVex.ContentManager.Import
{
    /// <summary>
    /// QuabeVex Content Manager variable types.
    /// </summary>
    [DataContract]
    public enum VariableDataTypes
    {
        /// <summary>
        /// Date
        /// </summary>
        [EnumMember(Value = "Date")]
        Date,

        /// <summary>
        /// DateTime
        /// </summary>
        [EnumMember(Value = "DateTime")]
        DateTime,
    };

    /// <summary>
    /// QuabeVex Content Manager Field data types.
    /// </summary>
    [DataContract]
    public enum FieldDataTypes
    {
        /// <summary>
        /// String
        /// </summary>
        [EnumMember(Value = "String")]
        String,

        /// <summary>
        /// Integer 
        /// </summary>
        [EnumMember(Value = "Integer")]
        Integer,

        /// <summary>
        /// Long
        /// </summary>
        [EnumMember(Value = "Long")]
        Long,

        /// <summary>
        /// Decimal
        /// </summary>
        [EnumMember(Value = "Decimal")]
        Decimal,

        /// <summary>
        /// Date
        /// </summary>
        [EnumMember(Value = "Date")]
        Date,

        /// <summary>
        /// DateTime
        /// </summary>
        [EnumMember(Value = "DateTime")]
        DateTime,
    };

    /// <summary>
    /// Modifier types.
    /// </summary>
    public enum ModifierTypes
    {
        /// <summary>
        /// Before search
        /// </summary>
        BeforeSearch,

        /// <summary>
        /// After search
        /// </summary>
        AfterSearch,
    };
}
