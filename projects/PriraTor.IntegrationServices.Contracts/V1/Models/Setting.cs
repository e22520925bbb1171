/*
 * Pairs a setting's definition with its current Value. The definition covers the editor, the text
 * validation, the lookup choices, the checkbox strings and a default. Clients send the values back
 * as SettingValue id/value pairs.
 */
using System;
using System.Collections.Generic;
using PriraTor.IntegrationServices.Contracts.V1.Models.Types;

namespace PriraTor.IntegrationServices.Contracts.V1.Models
{
    /// <summary>A setting definition with its value.</summary>
    public class Setting : ICloneable
    {
        public string Id { get; set; }

        public string DisplayName { get; set; }

        public string Tooltip { get; set; }

        public SettingEditors SettingEditor { get; set; }

        public TextBoxValidations TextBoxValidation { get; set; }

        public IEnumerable<string> LookupValues { get; set; }

        public string CheckedValue { get; set; }

        public string UncheckedValue { get; set; }

        public string DefaultValue { get; set; }

        public string Value { get; set; }

        /// <summary>
        /// MemberwiseClone is shallow: the copy shares the LookupValues sequence with the original,
        /// and only the string and enum properties can be changed independently.
        /// </summary>
        public object Clone() => MemberwiseClone();
    }
}
