/*
 * Describes one upload field: its definition, the user's choices and its value. Mandatory and max
 * length each have three parts: a system value, a user default and the current value. FieldTypes
 * lists the allowed types, and SelectedType holds the one that is chosen.
 */
using System;
using System.Collections.Generic;

namespace PriraTor.IntegrationServices.Contracts.V1.Models
{
    /// <summary>An upload field: its definition, the user's state and its value.</summary>
    public class UploadField : ICloneable
    {
        public string FieldName { get; set; }

        public string StaticValueDefault { get; set; }

        public bool DefaultToStaticValue { get; set; }

        public IEnumerable<string> FieldTypes { get; set; }

        public string SelectedType { get; set; }

        public string Value { get; set; }

        public bool SystemMandatory { get; set; }

        public bool UserMandatoryDefault { get; set; }

        public bool Mandatory { get; set; }

        public int SystemMaxLength { get; set; }

        public int UserMaxLengthDefault { get; set; }

        public int MaxLength { get; set; }

        public bool IsUserCustom { get; set; }

        public bool IsIgnored { get; set; }

        /// <summary>
        /// A shallow copy: the copy shares the FieldTypes sequence, while every other property is a
        /// string, number or flag.
        /// </summary>
        public object Clone() => MemberwiseClone();
    }
}
