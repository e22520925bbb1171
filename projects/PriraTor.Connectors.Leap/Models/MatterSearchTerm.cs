/*
 * Describes one condition of a matter search, carried in the SearchTerms list of
 * MatterSearchQuery: TermName picks the field, TermOption picks how to match, and TermValue holds
 * the value as text. Both enums are written as their EnumMember strings, not as numbers, by
 * Json.NET and by the data-contract serializer.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    /// <summary>
    /// A single term of a matter search
    /// </summary>
    [DataContract]
    public class MatterSearchTerm
    {
        /// <summary>
        /// Gets or Sets TermOption
        /// </summary>
        [DataMember(Name = "termOption", EmitDefaultValue = false)]
        public MatterSearchTerm.TermOptionEnum? TermOption { get; set; }

        /// <summary>
        /// Gets or Sets TermName
        /// </summary>
        [DataMember(Name = "termName", EmitDefaultValue = true)]
        public MatterSearchTerm.TermNameEnum TermName { get; set; }

        /// <summary>
        /// Gets or Sets TermValue
        /// </summary>
        [DataMember(Name = "termValue", EmitDefaultValue = false)]
        public string TermValue { get; set; }

        /// <summary>
        /// With StringEnumConverter, ExactMatch is sent as "ExactMatch" rather than 2; because
        /// TermOption is nullable and skips defaults, leaving it unset omits the key.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum TermOptionEnum
        {
            /// <summary>
            /// Numbering starts at 1, so no option shares the value 0.
            /// </summary>
            [EnumMember(Value = "AllowWildcard")]
            AllowWildcard = 1,
            [EnumMember(Value = "ExactMatch")]
            ExactMatch = 2
        };
        /// <summary>
        /// TermName is non-nullable and emitted even at its default, so MatterId (0) is written
        /// to data-contract output.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum TermNameEnum
        {
            /// <summary>
            /// These strings match the DataMember names of MatterSearchItem, so FirstDescription is
            /// sent as "firstdesc", the same key that item reads.
            /// </summary>
            [EnumMember(Value = "matterId")]
            MatterId = 0,
            [EnumMember(Value = "actinguserid")]
            ActingUserId = 1,
            [EnumMember(Value = "assistinguserid")]
            AssistingUserId = 2,
            [EnumMember(Value = "credituserid")]
            CreditUserId = 3,
            [EnumMember(Value = "firmid")]
            FirmId = 4,
            [EnumMember(Value = "filenumber")]
            FileNumber = 5,
            [EnumMember(Value = "firstdesc")]
            FirstDescription = 6,
            [EnumMember(Value = "firstdesclong")]
            FirstDescriptionLong = 7,
            [EnumMember(Value = "seconddesc")]
            SecondDescription = 8,
            [EnumMember(Value = "customdesc")]
            CustomDescription = 9,
            [EnumMember(Value = "mattertype")]
            MatterType = 10,
            [EnumMember(Value = "matterstatus")]
            MatterStatus = 11,
            [EnumMember(Value = "iscurrent")]
            IsCurrent = 12,
            [EnumMember(Value = "isarchived")]
            IsArchived = 13,
            /// <summary>
            /// Unlike its all-lower-case neighbours, this key keeps camel case, matching
            /// MatterSearchItem.DeleteCode.
            /// </summary>
            [EnumMember(Value = "deleteCode")]
            DeleteCode = 14,
            [EnumMember(Value = "accessible")]
            Accessible = 15,
            [EnumMember(Value = "instructiondate")]
            InstructionDate = 16,
            [EnumMember(Value = "state")]
            State = 17
        };
    }
}
