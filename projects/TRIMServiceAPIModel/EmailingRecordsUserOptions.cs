/*
 * Request DTO for POST /UserOptions/EmailingRecords carrying five optional boolean options, each
 * held as a TrimProperty<bool>. Every getter passes the current field and its PropertyIds key to
 * setPropertyValue, keeps whatever comes back in the field and returns it. Setters store the value
 * as given, with no check on null or on the other options. Replies are typed as
 * UserOptionsResponse through IReturn.
 */
using System.Runtime.Serialization;
using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// Container for EmailingRecords options
    /// </summary>
    [DataContract]
    [Route("/UserOptions/EmailingRecords", "POST")]
    [ApiAttribute("Update EmailingRecords", BodyParameter = 0)]
    public class EmailingRecordsUserOptions : IUserOptions, IReturn<UserOptionsResponse>
    {
        /// <summary>
        /// Only the property below is marked DataMember, so this field is not serialized itself;
        /// its value reaches the payload only through the AttachDocument getter.
        /// </summary>
        TrimProperty<bool> _attachDocument;

        [ApiMemberAttribute(Name = "EmailingRecordsUserOptionsAttachDocument", DataType = "boolean", IsRequired = false)]
        [DataMemberAttribute(Name = "EmailingRecordsUserOptionsAttachDocument")]
        public TrimProperty<bool> AttachDocument
        {
            get
            {
                // The key EmailingRecordsUserOptionsAttachDocument is used both here and as the
                // serialized name, so the stored option and the JSON member line up by name.
                _attachDocument = this.setPropertyValue(_attachDocument, PropertyIds.EmailingRecordsUserOptionsAttachDocument);
                return _attachDocument;
            }
            set
            {
                _attachDocument = value;
            }
        }

        TrimProperty<bool> _attachReference;

        [ApiMemberAttribute(Name = "EmailingRecordsUserOptionsAttachReference", DataType = "boolean", IsRequired = false)]
        [DataMemberAttribute(Name = "EmailingRecordsUserOptionsAttachReference")]
        public TrimProperty<bool> AttachReference
        {
            get
            {
                _attachReference = this.setPropertyValue(_attachReference, PropertyIds.EmailingRecordsUserOptionsAttachReference);
                return _attachReference;
            }
            set
            {
                _attachReference = value;
            }
        }

        /// <summary>
        /// Each Attach option is an independent boolean; nothing in this class makes them
        /// exclusive, so any mix of the five can be sent in one request.
        /// </summary>
        TrimProperty<bool> _attachRenditions;

        [ApiMemberAttribute(Name = "EmailingRecordsUserOptionsAttachRenditions", DataType = "boolean", IsRequired = false)]
        [DataMemberAttribute(Name = "EmailingRecordsUserOptionsAttachRenditions")]
        public TrimProperty<bool> AttachRenditions
        {
            get
            {
                _attachRenditions = this.setPropertyValue(_attachRenditions, PropertyIds.EmailingRecordsUserOptionsAttachRenditions);
                return _attachRenditions;
            }
            set
            {
                _attachRenditions = value;
            }
        }

        /// <summary>
        /// The wire name is the DataMember Name, EmailingRecordsUserOptionsAttachURL, not the C#
        /// name AttachURL; clients must use the prefixed key.
        /// </summary>
        TrimProperty<bool> _attachURL;

        [ApiMemberAttribute(Name = "EmailingRecordsUserOptionsAttachURL", DataType = "boolean", IsRequired = false)]
        [DataMemberAttribute(Name = "EmailingRecordsUserOptionsAttachURL")]
        public TrimProperty<bool> AttachURL
        {
            get
            {
                _attachURL = this.setPropertyValue(_attachURL, PropertyIds.EmailingRecordsUserOptionsAttachURL);
                return _attachURL;
            }
            set
            {
                _attachURL = value;
            }
        }

        TrimProperty<bool> _attachWorkingDocument;

        [ApiMemberAttribute(Name = "EmailingRecordsUserOptionsAttachWorkingDocument", DataType = "boolean", IsRequired = false)]
        [DataMemberAttribute(Name = "EmailingRecordsUserOptionsAttachWorkingDocument")]
        public TrimProperty<bool> AttachWorkingDocument
        {
            get
            {
                // Same pattern as the other Attach getters: the field is overwritten with the
                // result of setPropertyValue before it is returned, so a read can replace a value
                // set earlier through the setter.
                _attachWorkingDocument = this.setPropertyValue(_attachWorkingDocument, PropertyIds.EmailingRecordsUserOptionsAttachWorkingDocument);
                return _attachWorkingDocument;
            }
            set
            {
                _attachWorkingDocument = value;
            }
        }
      }
}
