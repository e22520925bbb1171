/*
 * Defines two request payloads for actions posted against a main object. CloseRecord carries the
 * close options and a log message slot. UploadFromO365 carries the identifiers and item type of an
 * O365 item to fetch. Each property's DataMember and ApiMember name is prefixed with the class
 * name, so option names shared by different actions stay distinct in the request. CloseRecord
 * keeps its log text in a private field that is not serialized: a caller stores it through
 * SetLogMessage, and UpdateResponseProperty later copies it onto the returned Record.
 */
using System.Linq;
using IXVEVO.GARROLOR.ServiceModel;
using System.Runtime.Serialization;
using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
    // this class acts sort of like a wildcard to identify main actions that can be identified from the url.
    [MainActionRoute()]
    [Api(Description = "Use the CloseRecord function to close a container - leave the date blank if you want the close date to be 'now'. Because closing a record may require updating many contained records, this function commits the changes automatically.")]
    [DataContract]
    public class CloseRecord : BaseMainObjectMethod, ICloseOrReopen
    {
        [ApiMemberAttribute(Name = "CloseRecordfinalizeContents", DataType = "boolean", IsRequired = false, Verb = "POST", Description = "")]
        [DataMember(Name = "CloseRecordfinalizeContents")]
        public bool finalizeContents
        {
            get;
            set;
        }

        [ApiMemberAttribute(Name = "CloseRecordpurgeContentRevisions", DataType = "boolean", IsRequired = false, Verb = "POST", Description = "")]
        [DataMember(Name = "CloseRecordpurgeContentRevisions")]
        public bool purgeContentRevisions
        {
            get;
            set;
        }

        [ApiMemberAttribute(Name = "CloseRecordencloseContents", DataType = "boolean", IsRequired = false, Verb = "POST", Description = "")]
        [DataMember(Name = "CloseRecordencloseContents")]
        public bool encloseContents
        {
            get;
            set;
        }

        [ApiMemberAttribute(Name = "CloseRecordcontinueOnError", DataType = "boolean", IsRequired = false, Verb = "POST", Description = "")]
        [DataMember(Name = "CloseRecordcontinueOnError")]
        public bool continueOnError
        {
            get;
            set;
        }

        /// <summary>
        /// A TrimDateTime object rather than a plain string; the Api description on the class says
        /// to leave it blank for a close date of now.
        /// </summary>
        [ApiMemberAttribute(Name = "CloseRecordSpecificCloseDate", DataType = "object", IsRequired = false, Verb = "POST", Description = "")]
        [DataMember(Name = "CloseRecordSpecificCloseDate")]
        public TrimDateTime SpecificCloseDate
        {
            get;
            set;
        }

        [ApiMemberAttribute(Name = "CloseRecordLogResults", DataType = "boolean", IsRequired = false, Verb = "POST", Description = "true to return a text log of the Records closed in the LogMessage property.")]
        [DataMember(Name = "CloseRecordLogResults")]
        public bool LogResults
        {
            get;
            set;
        }

        /// <summary>
        /// Has no DataMember attribute, so the request body never fills it; only SetLogMessage
        /// writes it.
        /// </summary>
        string _logMessage;

        [ApiMemberAttribute(Name = "CloseRecordlogErrorsOnly", DataType = "boolean", IsRequired = false, Verb = "POST", Description = "")]
        [DataMember(Name = "CloseRecordlogErrorsOnly")]
        public bool logErrorsOnly
        {
            get;
            set;
        }

        /// <summary>
        /// Copies the stored log text onto the response object only when that object is a Record,
        /// and leaves any other TrimMainObject untouched. If SetLogMessage has not run first, the
        /// Record's LogMessage is set to null.
        /// </summary>
        public override void UpdateResponseProperty(TrimMainObject tmo)
        {
            if (tmo is Record)
            {
                (tmo as Record).LogMessage = _logMessage;
            }
        }

        /// <summary>
        /// Must run before UpdateResponseProperty for the text to reach the response; a later call
        /// replaces any earlier text.
        /// </summary>
        public void SetLogMessage(string logMessage)
        {
            _logMessage = logMessage;
        }

    }

    [MainActionRoute()]
    [Api(Description = "Fetch an item from O365 and add set it as the Document for this Record")]
    [DataContract]
    public class UploadFromO365 : BaseMainObjectMethod
    {

        [ApiMemberAttribute(Name = "UploadFromO365id", DataType = "string", IsRequired = false, Verb = "POST", Description = "")]
        [DataMember(Name = "UploadFromO365id")]
        public string id
        {
            get;
            set;
        }

        [ApiMemberAttribute(Name = "UploadFromO365messageIds", DataType = "string", IsRequired = false, Verb = "POST", Description = "")]
        [DataMember(Name = "UploadFromO365messageIds")]
        public string messageIds
        {
            get;
            set;
        }

        /// <summary>
        /// The allowed values shown in the API metadata come from the UploadO365ItemType enum,
        /// while the schema DataType is given as string.
        /// </summary>
        [ApiAllowableValues("UploadFromO365itemType", typeof(UploadO365ItemType))]
        [ApiMemberAttribute(Name = "UploadFromO365itemType", DataType = "string", IsRequired = false, Verb = "POST", Description = "")]
        [DataMember(Name = "UploadFromO365itemType")]
        public UploadO365ItemType itemType
        {
            get;
            set;
        }

    }

}
