/*
 * Gathers field names as public const strings in one static class. Because they are const, each
 * value is copied into every referencing assembly at compile time, so a changed string takes
 * effect elsewhere only after those assemblies are rebuilt. The names are exact text, spaces and
 * case included, so any comparison against them depends on matching that text precisely.
 */
using Interop.TRIMSDK;
using System;

namespace PriraTor.Connectors.HPRecordsManager.Library
{
    public static class UploadFieldNames
    {
        /// <summary>
        /// "Title" is a prefix of "Title (Structured Part)", so a prefix test for TITLE would also
        /// match GENERATED_TITLE.
        /// </summary>
        public const string TITLE = "Title"; // Records Manager Field Name
        public const string GENERATED_TITLE = "Title (Structured Part)"; // Records Manager Field Name
        public const string RECORD_TYPE = "Record Type";
        /// <summary>
        /// The location names are single words ending in Loc, with no spaces.
        /// </summary>
        public const string AUTO_LOCATION = "AutoLoc";
        public const string ADDRESSEE_LOCATION = "AddresseeLoc"; // Records Manager Field Name
        public const string ALTERNATIVE_CONTAINER = "Alternative Container";
        public const string AUTHOR_LOCATION = "AuthorLoc"; // Records Manager Field Name
        public const string CLASSIFICATION = "Classification";
        public const string CLIENT_LOCATION = "ClientLoc"; // Records Manager Field Name
        public const string CONTAINER = "Container";
        public const string CONTAINER_BARCODE = "Container Barcode";
        /// <summary>
        /// This joins the two barcode names with a slash into a distinct string, so an equality
        /// test against either name alone does not match it.
        /// </summary>
        public const string CONTAINER_OR_RECORD_BARCODE = "Container Barcode/Record Barcode";
        public const string CONTAINER_RETENTION_SCHEDULE = "Container Retention Schedule"; // Records Manager Field Name
        /// <summary>
        /// "Container New" is a prefix of the four CONTAINER_NEW_ names that follow, and
        /// "Container" is a prefix of it, so prefix matching among these is ambiguous.
        /// </summary>
        public const string CONTAINER_NEW = "Container New";
        public const string CONTAINER_NEW_ACCESS_CONTROLS = "Container New Access Controls"; // Records Manager Field Name
        public const string CONTAINER_NEW_CLASSIFICATION = "Container New Classification"; // Records Manager Field Name
        public const string CONTAINER_NEW_FIELD = "Container New Field";
        public const string CONTAINER_NEW_RETENTION_SCHEDULE = "Container New Retention Schedule"; // Records Manager Field Name
        public const string CREATE_RELATED_RECORDS = "Create Related Records";
        public const string CURRENT_LOCATION = "CurrentLoc"; // Records Manager Field Name
        /// <summary>
        /// There are ten numbered custom location names. "Custom1Loc" is a prefix of "Custom10Loc".
        /// </summary>
        public const string CUSTOM1_LOCATION = "Custom1Loc";
        public const string CUSTOM2_LOCATION = "Custom2Loc";
        public const string CUSTOM3_LOCATION = "Custom3Loc";
        public const string CUSTOM4_LOCATION = "Custom4Loc";
        public const string CUSTOM5_LOCATION = "Custom5Loc";
        public const string CUSTOM6_LOCATION = "Custom6Loc";
        public const string CUSTOM7_LOCATION = "Custom7Loc";
        public const string CUSTOM8_LOCATION = "Custom8Loc";
        public const string CUSTOM9_LOCATION = "Custom9Loc";
        public const string CUSTOM10_LOCATION = "Custom10Loc";
        public const string DATE_CREATED = "Date Created";
        public const string DATE_DUE = "Date Due";
        public const string EXTERNAL_ID = "External ID";
        public const string ENCLOSED = "Enclosed";
        public const string FINALISE_RECORD = "Finalise Record";
        public const string HOME_LOCATION = "HomeLoc"; // Records Manager Field Name

        /// <summary>
        /// These are two separate names, and the second begins with the first.
        /// </summary>
        public const string NOTES = "Notes";
        public const string NOTES_WITH_USER_STAMP = "Notes With User Stamp";

        public const string OWNER_LOCATION = "OwnerLoc"; // Records Manager Field Name
        public const string OTHER_LOCATION = "OtherLoc"; // Records Manager Field Name
        public const string PRIMARY_CONTACT_LOCATION = "PrimaryContactLoc"; // Records Manager Field Name
        public const string RECORD = "Record";
        public const string RECORD_ACCESS_CONTROLS = "Record Access Controls"; // Records Manager Field Name
        public const string RECORD_ACTION = "Record Action";
        public const string RECORD_BARCODE = "Record Barcode";
        /// <summary>
        /// The append, prepend, redaction, related-to and replace fields each come in a "Record"
        /// form and a "Record Barcode" form. RECORD_IS_ATTACHED_TO and RECORD_TO_RENDITION have no
        /// barcode form.
        /// </summary>
        public const string RECORD_BARCODE_TO_APPEND_TO = "Record Barcode To Append To"; // Records Manager Field Name
        public const string RECORD_BARCODE_TO_PREPEND_TO = "Record Barcode To Prepend To"; // Records Manager Field Name
        public const string RECORD_BARCODE_IS_REDACTION_OF = "Record Barcode Is Redaction Of"; // Records Manager Field Name
        public const string RECORD_BARCODE_IS_RELATED_TO = "Record Barcode Is Related To"; // Records Manager Field Name
        public const string RECORD_BARCODE_TO_REPLACE = "Record Barcode To Replace";
        public const string RECORD_IS_ATTACHED_TO = "Record Is Attached To";
        /// <summary>
        /// The redaction and related-to names share wording with the RelationshipType members
        /// RedactionOf and RelatedTo.
        /// </summary>
        public const string RECORD_IS_REDACTION_OF = "Record Is Redaction Of";
        public const string RECORD_IS_RELATED_TO = "Record Is Related To";
        public const string RECORD_NUMBER_PATTERN = "Record Number Pattern";
        public const string RECORD_TO_APPEND_TO = "Record To Append To";
        public const string RECORD_TO_PREPEND_TO = "Record To Prepend To";
        public const string RECORD_TO_RENDITION = "Record To Rendition";
        public const string RECORD_TO_REPLACE = "Record To Replace";
        public const string RENDITION_DESCRIPTION = "Rendition Description";
        public const string RETENTION_SCHEDULE = "Retention Schedule";
        public const string SECURITY_CAVEAT = "Security Caveat"; // Records Manager Field Name
        public const string SECURITY_LEVEL = "Security Level";
        public const string TR5_FILE_NAME = "TR5 File Name";
        public const string TR5_OUTPUT_PATH = "TR5 Output Path";
        public const string WORKFLOW_TEMPLATE = "Workflow Template"; // Records Manager Field Name
        public const string ATTACH_TO_WORKFLOW = "Attach To Workflow";

        public const string MAIL_MESSAGE_ID = "Mail Message ID";
    }
}
