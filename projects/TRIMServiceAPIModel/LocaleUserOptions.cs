/*
 * Request DTO for POST /UserOptions/Locale carrying four optional options: a string separator, two
 * booleans and an enum-backed preferred language. Each getter runs its field through
 * setPropertyValue with its PropertyIds key, stores the result and returns it, and setters assign
 * directly. The language option is documented as a string whose allowed values come from the
 * Language enum.
 */
using System.Runtime.Serialization;
using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// Container for Locale options
    /// </summary>
    [DataContract]
    [Route("/UserOptions/Locale", "POST")]
    [ApiAttribute("Update Locale", BodyParameter = 0)]
    public class LocaleUserOptions : IUserOptions, IReturn<UserOptionsResponse>
    {
        /// <summary>
        /// Held as TrimStringProperty and declared as DataType "string"; this class does not limit
        /// its length or content.
        /// </summary>
        TrimStringProperty _dateSeparator;

        [ApiMemberAttribute(Name = "LocaleUserOptionsDateSeparator", DataType = "string", IsRequired = false)]
        [DataMemberAttribute(Name = "LocaleUserOptionsDateSeparator")]
        public TrimStringProperty DateSeparator
        {
            get
            {
                _dateSeparator = this.setPropertyValue(_dateSeparator, PropertyIds.LocaleUserOptionsDateSeparator);
                return _dateSeparator;
            }
            set
            {
                _dateSeparator = value;
            }
        }

        /// <summary>
        /// MonthBeforeDay and YearFirst are separate booleans, and this class does not relate them,
        /// so any combination, including both true, can be sent.
        /// </summary>
        TrimProperty<bool> _monthBeforeDay;

        [ApiMemberAttribute(Name = "LocaleUserOptionsMonthBeforeDay", DataType = "boolean", IsRequired = false)]
        [DataMemberAttribute(Name = "LocaleUserOptionsMonthBeforeDay")]
        public TrimProperty<bool> MonthBeforeDay
        {
            get
            {
                _monthBeforeDay = this.setPropertyValue(_monthBeforeDay, PropertyIds.LocaleUserOptionsMonthBeforeDay);
                return _monthBeforeDay;
            }
            set
            {
                _monthBeforeDay = value;
            }
        }

        TrimProperty<Language> _preferredLanguage;

        /// <summary>
        /// ApiAllowableValues takes the allowed values from the Language enum type itself, so the
        /// published list follows that enum when its members change; DataType is "string" because
        /// the values are listed by enum name.
        /// </summary>
        [ApiAllowableValuesAttribute("LocaleUserOptionsPreferredLanguage", typeof(Language))]
        [ApiMemberAttribute(Name = "LocaleUserOptionsPreferredLanguage", DataType = "string", IsRequired = false)]
        [DataMemberAttribute(Name = "LocaleUserOptionsPreferredLanguage")]
        public TrimProperty<Language> PreferredLanguage
        {
            get
            {
                // Same write-back as the other getters, with a TrimProperty<Language> field keyed
                // on LocaleUserOptionsPreferredLanguage.
                _preferredLanguage = this.setPropertyValue(_preferredLanguage, PropertyIds.LocaleUserOptionsPreferredLanguage);
                return _preferredLanguage;
            }
            set
            {
                _preferredLanguage = value;
            }
        }

        TrimProperty<bool> _yearFirst;

        [ApiMemberAttribute(Name = "LocaleUserOptionsYearFirst", DataType = "boolean", IsRequired = false)]
        [DataMemberAttribute(Name = "LocaleUserOptionsYearFirst")]
        public TrimProperty<bool> YearFirst
        {
            get
            {
                _yearFirst = this.setPropertyValue(_yearFirst, PropertyIds.LocaleUserOptionsYearFirst);
                return _yearFirst;
            }
            set
            {
                _yearFirst = value;
            }
        }
      }
}
