/*
 * Request DTO for POST /UserOptions/Outlook with seven optional options: four booleans, two
 * CheckinStyleRef objects and one DuplicateEmailOptions enum value. Every getter passes its
 * backing field and its own PropertyIds key to setPropertyValue, stores what comes back and
 * returns it; setters assign without checks. Serialized and documented names carry the
 * OutlookUserOptions prefix, which keeps DefaultCheckinStyle apart from the like-named option in
 * IntegrationUserOptions. The class does not tie related options together, such as the duplicate
 * warning flag and the duplicate action, or CheckinSentItems and SentItemsCheckinStyle, so each is
 * sent and stored on its own.
 */
using System.Runtime.Serialization;
using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// Container for Outlook options
    /// </summary>
    [DataContract]
    [Route("/UserOptions/Outlook", "POST")]
    [ApiAttribute("Update Outlook", BodyParameter = 0)]
    public class OutlookUserOptions : IUserOptions, IReturn<UserOptionsResponse>
    {
        /// <summary>
        /// Enum-typed option; the ApiAllowableValues attribute on the property publishes the
        /// DuplicateEmailOptions names as the allowed values, which is why its DataType is "string"
        /// rather than an integer.
        /// </summary>
        TrimProperty<DuplicateEmailOptions> _actionWhenDuplicateDetected;

        [ApiAllowableValuesAttribute("OutlookUserOptionsActionWhenDuplicateDetected", typeof(DuplicateEmailOptions))]
        [ApiMemberAttribute(Name = "OutlookUserOptionsActionWhenDuplicateDetected", DataType = "string", IsRequired = false)]
        [DataMemberAttribute(Name = "OutlookUserOptionsActionWhenDuplicateDetected")]
        public TrimProperty<DuplicateEmailOptions> ActionWhenDuplicateDetected
        {
            get
            {
                // Read goes through setPropertyValue like every other option here; the result is
                // written back to the field, so a value set before the read may be replaced.
                _actionWhenDuplicateDetected = this.setPropertyValue(_actionWhenDuplicateDetected, PropertyIds.OutlookUserOptionsActionWhenDuplicateDetected);
                return _actionWhenDuplicateDetected;
            }
            set
            {
                _actionWhenDuplicateDetected = value;
            }
        }

        TrimProperty<bool> _checkinSentItems;

        [ApiMemberAttribute(Name = "OutlookUserOptionsCheckinSentItems", DataType = "boolean", IsRequired = false)]
        [DataMemberAttribute(Name = "OutlookUserOptionsCheckinSentItems")]
        public TrimProperty<bool> CheckinSentItems
        {
            get
            {
                _checkinSentItems = this.setPropertyValue(_checkinSentItems, PropertyIds.OutlookUserOptionsCheckinSentItems);
                return _checkinSentItems;
            }
            set
            {
                _checkinSentItems = value;
            }
        }

        /// <summary>
        /// Same C# name as the member in IntegrationUserOptions, but keyed on
        /// OutlookUserOptionsDefaultCheckinStyle, so each class keeps its own default.
        /// </summary>
        CheckinStyleRef _defaultCheckinStyle;

        [ApiMemberAttribute(Name = "OutlookUserOptionsDefaultCheckinStyle", DataType = "object", IsRequired = false)]
        [DataMemberAttribute(Name = "OutlookUserOptionsDefaultCheckinStyle")]
        public CheckinStyleRef DefaultCheckinStyle
        {
            get
            {
                _defaultCheckinStyle = this.setPropertyValue(_defaultCheckinStyle, PropertyIds.OutlookUserOptionsDefaultCheckinStyle);
                return _defaultCheckinStyle;
            }
            set
            {
                _defaultCheckinStyle = value;
            }
        }

        TrimProperty<bool> _revisionSpecialItems;

        [ApiMemberAttribute(Name = "OutlookUserOptionsRevisionSpecialItems", DataType = "boolean", IsRequired = false)]
        [DataMemberAttribute(Name = "OutlookUserOptionsRevisionSpecialItems")]
        public TrimProperty<bool> RevisionSpecialItems
        {
            get
            {
                _revisionSpecialItems = this.setPropertyValue(_revisionSpecialItems, PropertyIds.OutlookUserOptionsRevisionSpecialItems);
                return _revisionSpecialItems;
            }
            set
            {
                _revisionSpecialItems = value;
            }
        }

        /// <summary>
        /// A second CheckinStyleRef, separate from DefaultCheckinStyle; its own key
        /// OutlookUserOptionsSentItemsCheckinStyle keeps the two values from overwriting each
        /// other.
        /// </summary>
        CheckinStyleRef _sentItemsCheckinStyle;

        [ApiMemberAttribute(Name = "OutlookUserOptionsSentItemsCheckinStyle", DataType = "object", IsRequired = false)]
        [DataMemberAttribute(Name = "OutlookUserOptionsSentItemsCheckinStyle")]
        public CheckinStyleRef SentItemsCheckinStyle
        {
            get
            {
                // Uses the SentItems key, not the default one; swapping the two ids here and in
                // the DefaultCheckinStyle getter would silently cross the options.
                _sentItemsCheckinStyle = this.setPropertyValue(_sentItemsCheckinStyle, PropertyIds.OutlookUserOptionsSentItemsCheckinStyle);
                return _sentItemsCheckinStyle;
            }
            set
            {
                _sentItemsCheckinStyle = value;
            }
        }

        TrimProperty<bool> _showDataEntryForm;

        [ApiMemberAttribute(Name = "OutlookUserOptionsShowDataEntryForm", DataType = "boolean", IsRequired = false)]
        [DataMemberAttribute(Name = "OutlookUserOptionsShowDataEntryForm")]
        public TrimProperty<bool> ShowDataEntryForm
        {
            get
            {
                _showDataEntryForm = this.setPropertyValue(_showDataEntryForm, PropertyIds.OutlookUserOptionsShowDataEntryForm);
                return _showDataEntryForm;
            }
            set
            {
                _showDataEntryForm = value;
            }
        }

        /// <summary>
        /// Plain boolean with its own id, stored independently of ActionWhenDuplicateDetected;
        /// setting one does not change the other.
        /// </summary>
        TrimProperty<bool> _warnWhenDuplicateDetected;

        [ApiMemberAttribute(Name = "OutlookUserOptionsWarnWhenDuplicateDetected", DataType = "boolean", IsRequired = false)]
        [DataMemberAttribute(Name = "OutlookUserOptionsWarnWhenDuplicateDetected")]
        public TrimProperty<bool> WarnWhenDuplicateDetected
        {
            get
            {
                // Last of the seven getters; like the rest it assigns the field before returning,
                // so serializing the object calls setPropertyValue once for each option.
                _warnWhenDuplicateDetected = this.setPropertyValue(_warnWhenDuplicateDetected, PropertyIds.OutlookUserOptionsWarnWhenDuplicateDetected);
                return _warnWhenDuplicateDetected;
            }
            set
            {
                _warnWhenDuplicateDetected = value;
            }
        }
      }
}
