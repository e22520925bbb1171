/*
 * Request DTO POSTed to /UserOptions/Email to update three optional boolean email options,
 * answered with UserOptionsResponse. Each property reads through setPropertyValue with its own
 * PropertyIds entry and keeps the result in its backing field, while setters assign directly.
 */
using System.Runtime.Serialization;
using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// Container for Email options
    /// </summary>
    [DataContract]
    [Route("/UserOptions/Email", "POST")]
    [ApiAttribute("Update Email", BodyParameter = 0)]
    public class EmailUserOptions : IUserOptions, IReturn<UserOptionsResponse>
    {
        /// <summary>
        /// Serialized as EmailUserOptionsAddEmailToRecentDocuments; the DataMember name on the
        /// property, not this field name, is the key clients send.
        /// </summary>
        TrimProperty<bool> _addEmailToRecentDocuments;

        [ApiMemberAttribute(Name = "EmailUserOptionsAddEmailToRecentDocuments", DataType = "boolean", IsRequired = false)]
        [DataMemberAttribute(Name = "EmailUserOptionsAddEmailToRecentDocuments")]
        public TrimProperty<bool> AddEmailToRecentDocuments
        {
            get
            {
                // Reading the property assigns the field before returning it, so a getter call has
                // a side effect; serializing this object runs each getter in turn and so runs
                // setPropertyValue for each option.
                _addEmailToRecentDocuments = this.setPropertyValue(_addEmailToRecentDocuments, PropertyIds.EmailUserOptionsAddEmailToRecentDocuments);
                return _addEmailToRecentDocuments;
            }
            set
            {
                _addEmailToRecentDocuments = value;
            }
        }

        TrimProperty<bool> _sendUsingTrimForm;

        [ApiMemberAttribute(Name = "EmailUserOptionsSendUsingTrimForm", DataType = "boolean", IsRequired = false)]
        [DataMemberAttribute(Name = "EmailUserOptionsSendUsingTrimForm")]
        public TrimProperty<bool> SendUsingTrimForm
        {
            get
            {
                _sendUsingTrimForm = this.setPropertyValue(_sendUsingTrimForm, PropertyIds.EmailUserOptionsSendUsingTrimForm);
                return _sendUsingTrimForm;
            }
            set
            {
                _sendUsingTrimForm = value;
            }
        }

        TrimProperty<bool> _useSimpleMAPI;

        [ApiMemberAttribute(Name = "EmailUserOptionsUseSimpleMAPI", DataType = "boolean", IsRequired = false)]
        [DataMemberAttribute(Name = "EmailUserOptionsUseSimpleMAPI")]
        public TrimProperty<bool> UseSimpleMAPI
        {
            get
            {
                // The id passed is EmailUserOptionsUseSimpleMAPI, the same text as the ApiMember
                // and DataMember names; keep all three in step when renaming this option.
                _useSimpleMAPI = this.setPropertyValue(_useSimpleMAPI, PropertyIds.EmailUserOptionsUseSimpleMAPI);
                return _useSimpleMAPI;
            }
            set
            {
                _useSimpleMAPI = value;
            }
        }
      }
}
