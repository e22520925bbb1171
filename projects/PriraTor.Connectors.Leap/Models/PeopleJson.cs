/*
 * Maps one person record from camelCase JSON onto PascalCase properties. DataMember names bind the
 * double-underscore keys "__id", "__firmId" and "__className" to Id, FirmId and ClassName. Nested
 * phone and web address entries arrive as PhoneNumberJson and WebAddressJson lists, and every
 * other field is a string or an int?. Members left null are skipped when serialising, and any key
 * missing from the input leaves its property null.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class PeopleJson
    {
        /// <summary>
        /// Id and FirmId are plain strings rather than Guid, so their format is never checked or
        /// normalised here; each value is stored exactly as the JSON spells it.
        /// </summary>
        [DataMember(Name = "__id", EmitDefaultValue = false)]
        public string Id { get; set; }

        [DataMember(Name = "userId", EmitDefaultValue = false)]
        public string UserId { get; set; }

        [DataMember(Name = "__firmId", EmitDefaultValue = false)]
        public string FirmId { get; set; }

        /// <summary>
        /// Version and DeleteCode are int?. A version of 0 is still written, because the default
        /// that EmitDefaultValue tests against is null.
        /// </summary>
        [DataMember(Name = "version", EmitDefaultValue = false)]
        public int? Version { get; set; }

        [DataMember(Name = "deleteCode", EmitDefaultValue = false)]
        public int? DeleteCode { get; set; }

        [DataMember(Name = "__className", EmitDefaultValue = false)]
        public string ClassName { get; set; }

        /// <summary>
        /// PhoneNumberList and WebAddressList stay null, not empty, when their keys are missing, so
        /// iterate them only after a null check.
        /// </summary>
        [DataMember(Name = "phoneNumberList", EmitDefaultValue = false)]
        public List<PhoneNumberJson> PhoneNumberList { get; set; }

        [DataMember(Name = "webAddressList", EmitDefaultValue = false)]
        public List<WebAddressJson> WebAddressList { get; set; }

        [DataMember(Name = "comments", EmitDefaultValue = false)]
        public string Comments { get; set; }

        [DataMember(Name = "salutation", EmitDefaultValue = false)]
        public string Salutation { get; set; }

        [DataMember(Name = "lastName", EmitDefaultValue = false)]
        public string LastName { get; set; }

        [DataMember(Name = "firstNames", EmitDefaultValue = false)]
        public string FirstNames { get; set; }

        /// <summary>
        /// DateOfBirth and DateOfDeath are strings, not DateTime?, so no date parsing happens and a
        /// malformed date deserialises without error.
        /// </summary>
        [DataMember(Name = "dateOfBirth", EmitDefaultValue = false)]
        public string DateOfBirth { get; set; }

        [DataMember(Name = "placeOfBirth", EmitDefaultValue = false)]
        public string PlaceOfBirth { get; set; }

        [DataMember(Name = "countryOfBirth", EmitDefaultValue = false)]
        public string CountryOfBirth { get; set; }

        [DataMember(Name = "dateOfDeath", EmitDefaultValue = false)]
        public string DateOfDeath { get; set; }

        [DataMember(Name = "placeOfDeath", EmitDefaultValue = false)]
        public string PlaceOfDeath { get; set; }

        [DataMember(Name = "occupation", EmitDefaultValue = false)]
        public string Occupation { get; set; }

        /// <summary>
        /// EMailAddressesText is a single string, not a list like PhoneNumberList; this class does
        /// no splitting into separate addresses.
        /// </summary>
        [DataMember(Name = "eMailAddressesText", EmitDefaultValue = false)]
        public string EMailAddressesText { get; set; }

        [DataMember(Name = "gender", EmitDefaultValue = false)]
        public string Gender { get; set; }

        [DataMember(Name = "nationality", EmitDefaultValue = false)]
        public string Nationality { get; set; }

        [DataMember(Name = "passportNumber", EmitDefaultValue = false)]
        public string PassportNumber { get; set; }

        [DataMember(Name = "passportName", EmitDefaultValue = false)]
        public string PassportName { get; set; }

        [DataMember(Name = "maidenName", EmitDefaultValue = false)]
        public string MaidenName { get; set; }

        [DataMember(Name = "previousNames", EmitDefaultValue = false)]
        public string PreviousNames { get; set; }

        [DataMember(Name = "interpreterLanguage", EmitDefaultValue = false)]
        public string InterpreterLanguage { get; set; }

        [DataMember(Name = "specialNeeds", EmitDefaultValue = false)]
        public string SpecialNeeds { get; set; }

        /// <summary>
        /// custom1 to custom12 are twelve independent free-text strings, bound by number to Custom1
        /// to Custom12. A new slot needs both a property and a matching DataMember name; otherwise
        /// the DataContract ignores it without error.
        /// </summary>
        [DataMember(Name = "custom1", EmitDefaultValue = false)]
        public string Custom1 { get; set; }

        [DataMember(Name = "custom2", EmitDefaultValue = false)]
        public string Custom2 { get; set; }

        [DataMember(Name = "custom3", EmitDefaultValue = false)]
        public string Custom3 { get; set; }

        [DataMember(Name = "custom4", EmitDefaultValue = false)]
        public string Custom4 { get; set; }

        [DataMember(Name = "custom5", EmitDefaultValue = false)]
        public string Custom5 { get; set; }

        [DataMember(Name = "custom6", EmitDefaultValue = false)]
        public string Custom6 { get; set; }

        [DataMember(Name = "custom7", EmitDefaultValue = false)]
        public string Custom7 { get; set; }

        [DataMember(Name = "custom8", EmitDefaultValue = false)]
        public string Custom8 { get; set; }

        [DataMember(Name = "custom9", EmitDefaultValue = false)]
        public string Custom9 { get; set; }

        [DataMember(Name = "custom10", EmitDefaultValue = false)]
        public string Custom10 { get; set; }

        [DataMember(Name = "custom11", EmitDefaultValue = false)]
        public string Custom11 { get; set; }

        [DataMember(Name = "custom12", EmitDefaultValue = false)]
        public string Custom12 { get; set; }
        /// <summary>
        /// MaritalStatus is free text like the other personal fields; no set of allowed values is
        /// enforced here.
        /// </summary>
        [DataMember(Name = "maritalStatus", EmitDefaultValue = false)]
        public string MaritalStatus { get; set; }
    }
}
