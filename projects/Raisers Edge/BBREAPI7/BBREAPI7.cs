/*
 * Declares the integer codes that a COM library uses for an application mode and for the fields of
 * its record types: actions, appeals, assigned solicitors, action remindees, banks, batches, batch
 * fields, campaigns, constituent aliases, constituent appeals and constituent codes. Each enum has
 * a Guid and a TypeIdentifier. All of them share the same scope GUID, so the runtime can treat
 * each one as equivalent to the same-named type in that library. Callers pass these values across
 * the interop boundary as plain integers. The library sees only the numbers, not the member order
 * or the member text.
 */
namespace BBREAPI7
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The first TypeIdentifier argument is the scope that every enum here shares, and the second
    /// is the full type name. Renaming the type or editing either string stops it from matching its
    /// counterpart in the library.
    /// </summary>
    [Guid("13FCEC60-4B9B-11D4-80B5-00B0D0119B1C"), TypeIdentifier("64216D40-4C0D-11D3-90C3-00C04F6D7793", "BBREAPI7.AppMode")]
    public enum AppMode
    {
        /// <summary>
        /// No explicit values are given, so amStandalone is 0 and amServer is 1. Inserting a member
        /// above amServer would shift its number.
        /// </summary>
        amStandalone,
        amServer
    }

    /// <summary>
    /// The 57 members use each value from 1 to 57 exactly once and are listed by name rather than
    /// by number. Hexadecimal and decimal literals are mixed, but both give the same plain integer.
    /// </summary>
    [Guid("FD32BC9C-022D-11D3-908A-00C04F6B0ADA"), TypeIdentifier("64216D40-4C0D-11D3-90C3-00C04F6D7793", "BBREAPI7.EACTIONFields")]
    public enum EACTIONFields
    {
        ACTION_fld_ADDED_BY = 1,
        /// <summary>
        /// 0x33 is 51, the same value the decimal literal 51 would give.
        /// </summary>
        ACTION_fld_ALERT_TITLE = 0x33,
        ACTION_fld_APPEAL_ID = 0x2c,
        ACTION_fld_APPEAL_LETTER_CODE = 0x2d,
        ACTION_fld_AUTO_REMIND = 2,
        ACTION_fld_ASSIGNED_BY_ID = 0x39,
        ACTION_fld_CAMPAIGN_ID = 0x18,
        ACTION_fld_CATEGORY = 20,
        ACTION_fld_COMPLETED = 0x16,
        ACTION_fld_COMPLETED_DATE = 0x17,
        ACTION_fld_CONTACT_ID = 4,
        ACTION_fld_CONTACT_NAME = 0x26,
        ACTION_fld_CONTACT_SORTNAME = 0x2e,
        ACTION_fld_CREATOR_ID = 0x22,
        ACTION_fld_DATE = 7,
        ACTION_fld_DATE_ADDED = 5,
        ACTION_fld_DATE_LAST_CHANGED = 6,
        ACTION_fld_DELIVERY_METHOD = 0x35,
        ACTION_fld_DESCRIPTION = 0x23,
        ACTION_fld_END_TIME = 0x15,
        ACTION_fld_EVENT_ID = 30,
        ACTION_fld_EVENT_LETTER_CODE = 0x20,
        ACTION_fld_FOLLOWUPTO_ID = 0x1a,
        ACTION_fld_FUND_ID = 0x19,
        ACTION_fld_ID = 8,
        ACTION_fld_IMPORT_ID = 9,
        ACTION_fld_ISSUE = 0x34,
        ACTION_fld_LAST_CHANGED_BY = 10,
        ACTION_fld_LETTER_CODE = 11,
        ACTION_fld_LINK_ID = 0x37,
        ACTION_fld_LOCATION = 0x1d,
        ACTION_fld_NOTEPAD_DESCRIPTION = 0x32,
        ACTION_fld_NOTES = 12,
        ACTION_fld_NOTIFY_USING = 0x24,
        ACTION_fld_OUTLOOK_EMAIL = 0x2f,
        ACTION_fld_OUTLOOK_EMAIL_SUBJECT = 0x31,
        ACTION_fld_OUTLOOK_EMAIL_TEXT = 0x30,
        ACTION_fld_OUTLOOK_ENTRYID = 0x25,
        ACTION_fld_PHONE = 0x1c,
        ACTION_fld_PRIORITY = 13,
        ACTION_fld_PROPOSAL_ID = 14,
        ACTION_fld_PROPOSAL_NAME = 0x27,
        ACTION_fld_RECIPIENT_NAME = 0x36,
        ACTION_fld_RECORDS_ID = 3,
        ACTION_fld_REMIND_FREQUENCY = 0x1f,
        ACTION_fld_REMIND_VALUE = 15,
        ACTION_fld_REMINDEE_NAMES = 40,
        ACTION_fld_SELECTED_APPEAL_ID = 0x38,
        ACTION_fld_SEQUENCE = 0x10,
        ACTION_fld_SOLICITOR_NAMES = 0x21,
        ACTION_fld_STATUS = 0x11,
        ACTION_fld_START_TIME = 0x12,
        ACTION_fld_TRACKACTION_ID = 0x1b,
        ACTION_fld_TYPE = 0x13,
        ACTION_fld_WORD_DOC_NAME = 0x2b,
        ACTION_fld_WORD_DOC_PLAIN = 0x2a,
        /// <summary>
        /// WORD_DOCUMENT, WORD_DOC_PLAIN and WORD_DOC_NAME take 0x29, 0x2a and 0x2b (41, 42, 43),
        /// the reverse of their listing order. With explicit values, the listing order has no
        /// effect on what is sent.
        /// </summary>
        ACTION_fld_WORD_DOCUMENT = 0x29
    }

    /// <summary>
    /// Its 26 members cover 1 to 26 with no gaps or repeats. The prefix is spelled both Appeal_fld_
    /// and APPEAL_fld_, and C# names are case-sensitive, so each member must be written exactly as
    /// it appears here.
    /// </summary>
    [Guid("D60E965D-4B9B-11D4-80B5-00B0D0119B1C"), TypeIdentifier("64216D40-4C0D-11D3-90C3-00C04F6D7793", "BBREAPI7.EAPPEALFields")]
    public enum EAPPEALFields
    {
        Appeal_fld_Appeal_ID = 1,
        Appeal_fld_DESCRIPTION = 5,
        Appeal_fld_END_DATE = 14,
        Appeal_fld_GOAL = 6,
        Appeal_fld_ID = 7,
        Appeal_fld_INACTIVE = 11,
        Appeal_fld_LIMITFUNDS = 0x12,
        Appeal_fld_NOTES = 0x15,
        Appeal_fld_START_DATE = 13,
        APPEAL_fld_ADDEDBYID = 0x10,
        APPEAL_fld_ANNOTATION_AUTODISPLAY = 0x18,
        APPEAL_fld_ANNOTATION_TEXT = 0x19,
        APPEAL_fld_AppealCategoryID = 10,
        APPEAL_fld_BENEFITS_INCLUDE_NOTES = 0x13,
        APPEAL_fld_BENEFITS_NOTES = 0x16,
        APPEAL_fld_DATEADDED = 15,
        APPEAL_fld_DATECHANGED = 4,
        APPEAL_fld_DEFAULT_CAMPAIGN = 2,
        APPEAL_fld_DEFAULT_FUND = 3,
        APPEAL_fld_DefaultGiftAmount = 12,
        APPEAL_fld_IMPORT_ID = 0x17,
        APPEAL_fld_LASTCHANGEDBYID = 0x11,
        APPEAL_fld_LIMITCAMPAIGNS = 0x14,
        APPEAL_fld_NO_SOLICITED = 8,
        APPEAL_fld_SEQUENCE = 9,
        APPEAL_fld_TCodeTableEntryID = 0x1a
    }

    /// <summary>
    /// Values run 1 to 20 with none repeated. CONSTIT_ID (2) and CONSTITUENT_ID (0x13, 19) are
    /// separate codes, so using one in place of the other addresses a different field.
    /// </summary>
    [Guid("9D8694CF-4B9B-11D4-80B5-00B0D0119B1C"), TypeIdentifier("64216D40-4C0D-11D3-90C3-00C04F6D7793", "BBREAPI7.EASSIGNEDSOLICITORFields")]
    public enum EASSIGNEDSOLICITORFields
    {
        ASSIGNEDSOLICITOR_fld_ADDED_BY = 15,
        ASSIGNEDSOLICITOR_fld_AMOUNT = 11,
        ASSIGNEDSOLICITOR_fld_CAMPAIGN = 1,
        ASSIGNEDSOLICITOR_fld_CONSTIT_ID = 2,
        ASSIGNEDSOLICITOR_fld_CONSTITUENT_ID = 0x13,
        ASSIGNEDSOLICITOR_fld_DATE_ADDED = 14,
        ASSIGNEDSOLICITOR_fld_DATE_FROM = 3,
        ASSIGNEDSOLICITOR_fld_DATE_LAST_CHANGED = 0x10,
        ASSIGNEDSOLICITOR_fld_DATE_TO = 4,
        ASSIGNEDSOLICITOR_fld_FUND = 5,
        ASSIGNEDSOLICITOR_fld_ID = 6,
        ASSIGNEDSOLICITOR_fld_IMPORT_ID = 7,
        ASSIGNEDSOLICITOR_fld_LAST_CHANGED_BY = 0x11,
        ASSIGNEDSOLICITOR_fld_NOTES = 13,
        ASSIGNEDSOLICITOR_fld_SEQUENCE = 8,
        ASSIGNEDSOLICITOR_fld_SOLICITOR_ID = 9,
        ASSIGNEDSOLICITOR_fld_SOLICITOR_NAME = 0x12,
        ASSIGNEDSOLICITOR_fld_SOLICITOR_TYPE = 10,
        ASSIGNEDSOLICITOR_fld_SORT_NAME = 20,
        ASSIGNEDSOLICITOR_fld_TRACK_CHANGES = 12
    }

    /// <summary>
    /// Seven members take 1 to 7. ID is 1 even though ACTION_ID is listed first.
    /// </summary>
    [Guid("F171177D-4B9D-11D4-80B5-00B0D0119B1C"), TypeIdentifier("64216D40-4C0D-11D3-90C3-00C04F6D7793", "BBREAPI7.EActionRemindeeFields")]
    public enum EActionRemindeeFields
    {
        ActionRemindee_fld_ACTION_ID = 2,
        ActionRemindee_fld_ID = 1,
        ActionRemindee_fld_IMPORT_ID = 6,
        ActionRemindee_fld_NAME = 4,
        ActionRemindee_fld_OUTLOOKNAME = 7,
        ActionRemindee_fld_SEQUENCE = 5,
        ActionRemindee_fld_USER_ID = 3
    }

    /// <summary>
    /// The 35 members fill 1 to 35. PRIMARY_PHONE (0x22, 34) and SORT_CODE_RAW (0x23, 35) hold the
    /// two highest values even though they sit mid-list.
    /// </summary>
    [Guid("0084BE83-C13B-11D2-BD3F-00E0290E133D"), TypeIdentifier("64216D40-4C0D-11D3-90C3-00C04F6D7793", "BBREAPI7.EBANKFields")]
    public enum EBANKFields
    {
        BANK_fld_ABBREVIATION = 1,
        BANK_fld_ACCOUNT_NAME = 2,
        BANK_fld_ACCOUNT_NO = 3,
        BANK_fld_ADDEDBYID = 4,
        BANK_fld_ADDRESS_BLOCK = 5,
        BANK_fld_BANK = 7,
        BANK_fld_BANKSTATENUMBER = 6,
        BANK_fld_BRANCH_NAME = 14,
        BANK_fld_CART = 8,
        BANK_fld_CITY = 9,
        BANK_fld_COUNTRY = 10,
        BANK_fld_COUNTY = 11,
        BANK_fld_DATEADDED = 12,
        BANK_fld_DATECHANGED = 13,
        BANK_fld_DESTINATION_ID = 15,
        BANK_fld_FULLADDRESS = 0x10,
        BANK_fld_ID = 0x11,
        BANK_fld_IMPORT_ID = 0x12,
        BANK_fld_I_ORIGIN_TYPE = 0x13,
        BANK_fld_I_ORIGIN_USERDEFINED = 20,
        BANK_fld_LASTCHANGEDBYID = 0x15,
        BANK_fld_NOTES = 0x16,
        BANK_fld_NZCITY = 0x17,
        BANK_fld_POST_CODE = 0x18,
        BANK_fld_PRIMARY_PHONE = 0x22,
        BANK_fld_REGION = 0x19,
        BANK_fld_SEQUENCE = 0x1a,
        BANK_fld_SORT_CODE = 0x1b,
        BANK_fld_SORT_CODE_RAW = 0x23,
        BANK_fld_SPONSORING_BANK = 0x1c,
        BANK_fld_STANDING_ORDER_BANK = 0x1d,
        BANK_fld_STATE = 30,
        BANK_fld_SUBURB = 0x1f,
        BANK_fld_SYNCFULLADDRESS = 0x20,
        BANK_fld_USER_NUMBER = 0x21
    }

    /// <summary>
    /// Unlike the other field enums, these values have gaps: 50 members span 1 to 58, with 14 to
    /// 18, 20, 47 and 57 unused. Casting one of those unused numbers gives a value with no name,
    /// for which Enum.IsDefined returns false.
    /// </summary>
    [Guid("3E17B0AA-ED3E-4381-BB18-DEBA6B0E3DDA"), TypeIdentifier("64216D40-4C0D-11D3-90C3-00C04F6D7793", "BBREAPI7.EBatchAPIFields")]
    public enum EBatchAPIFields
    {
        /// <summary>
        /// ACKNOWLEDGE is 50, written in decimal. The member count is also 50, but the values do
        /// not form a run from 1 to 50.
        /// </summary>
        BATCHAPI_fld_ACKNOWLEDGE = 50,
        BATCHAPI_fld_ACTUAL_AMOUNT = 0x1a,
        BATCHAPI_fld_ACTUAL_NUMBER_RECORDS = 0x19,
        BATCHAPI_fld_AUTOMATICALLY_DISPLAY = 0x18,
        BATCHAPI_fld_BATCH_NUMER = 2,
        BATCHAPI_fld_CREATED_BY = 3,
        BATCHAPI_fld_CREATED_BY_TEXT = 0x2d,
        BATCHAPI_fld_DATE_ADDED = 4,
        BATCHAPI_fld_DATE_LAST_CHANGED = 8,
        BATCHAPI_fld_DELETED = 5,
        BATCHAPI_fld_DESCRIPTION = 6,
        BATCHAPI_fld_EVENT_ID = 0x3a,
        BATCHAPI_fld_FINANCIAL_PROCESSING_DATE = 0x35,
        BATCHAPI_fld_ID = 1,
        BATCHAPI_fld_INCLUDED_FOR_DEPOSTIT = 7,
        BATCHAPI_fld_LAST_CHANGED_BY = 0x1d,
        BATCHAPI_fld_LAST_POSTED = 9,
        BATCHAPI_fld_MATCHING_GIFT_ACTUAL_AMOUNT = 0x1c,
        BATCHAPI_fld_MATCHING_GIFT_ACTUAL_NUMBER_RECS = 0x1b,
        BATCHAPI_fld_OTHERS_CAN_MODIFY = 0x17,
        BATCHAPI_fld_POSTED_AMOUNT = 0x13,
        BATCHAPI_fld_POSTED_NUMBER_RECORDS = 0x16,
        BATCHAPI_fld_PROJECTED_AMOUNT = 10,
        BATCHAPI_fld_PROJECTED_NUMBER_RECORDS = 0x15,
        BATCHAPI_fld_RECURRING = 11,
        BATCHAPI_fld_RECURRING_PARENT_ID = 0x2e,
        BATCHAPI_fld_SCHEDULE_DATE_BASED_ON = 0x21,
        BATCHAPI_fld_SCHEDULE_DATE_BASED_ON_OPTION = 0x1f,
        BATCHAPI_fld_SCHEDULE_DATE_BASED_ON_OPTION2 = 0x20,
        BATCHAPI_fld_SCHEDULE_DAY_OF_MONTH = 0x29,
        BATCHAPI_fld_SCHEDULE_DAY_OF_MONTH2 = 0x2a,
        BATCHAPI_fld_SCHEDULE_INSTALLMENT_FREQUENCY = 30,
        BATCHAPI_fld_SCHEDULE_MONTH = 0x26,
        BATCHAPI_fld_SCHEDULE_MONTHLY_DAY_OF_WEEK = 0x25,
        BATCHAPI_fld_SCHEDULE_MONTHLY_ORDINAL = 0x24,
        BATCHAPI_fld_SCHEDULE_MONTHLY_TYPE = 0x23,
        BATCHAPI_fld_SCHEDULE_NUMBER_OF_INSTALLMENTS = 0x22,
        BATCHAPI_fld_SCHEDULE_SEMI_MONTHLY_DAY_TYPE1 = 0x27,
        BATCHAPI_fld_SCHEDULE_SEMI_MONTHLY_DAY_TYPE2 = 40,
        BATCHAPI_fld_SCHEDULE_SPACING = 0x2b,
        BATCHAPI_fld_SCHEDULE_WEEKLY_DAY_OF_WEEK = 0x2c,
        BATCHAPI_fld_SPONSORING_BANK = 0x36,
        BATCHAPI_fld_TIMES_POSTED = 12,
        BATCHAPI_fld_TRANSACTIONS_DUE_ON = 0x34,
        BATCHAPI_fld_TRANSMISSION_FILE_CREATED = 0x33,
        BATCHAPI_fld_TRIBUTE = 0x30,
        BATCHAPI_fld_TRIBUTE_NAME = 0x37,
        BATCHAPI_fld_TRIBUTE_RECORDS_ID = 0x38,
        BATCHAPI_fld_TRIBUTE_TYPE = 0x31,
        BATCHAPI_fld_USED_FOR_RECURRING = 13
    }

    /// <summary>
    /// Eleven members take 1 to 11 once each. Placing TypeIdentifier before Guid in the attribute
    /// list has no effect.
    /// </summary>
    [TypeIdentifier("64216D40-4C0D-11D3-90C3-00C04F6D7793", "BBREAPI7.EBatchFieldFields"), Guid("1CED85FD-4D14-11D4-80B5-00B0D0119B1C")]
    public enum EBatchFieldFields
    {
        BatchField_fld_BatchFieldId = 1,
        BatchField_fld_BatchHeaderId = 2,
        BatchField_fld_COLWIDTH = 11,
        BatchField_fld_DefaultData = 5,
        BatchField_fld_FieldName = 10,
        BatchField_fld_FieldNumber = 4,
        BatchField_fld_Hidden = 6,
        BatchField_fld_MetaObjectId = 3,
        BatchField_fld_ObjectID = 8,
        BatchField_fld_ObjectSequence = 9,
        BatchField_fld_Sequence = 7
    }

    /// <summary>
    /// The 22 members fill 1 to 22. campaign_fld_ID (7) is the only member with a lowercase prefix
    /// and must be written exactly as shown.
    /// </summary>
    [Guid("D60E9673-4B9B-11D4-80B5-00B0D0119B1C"), TypeIdentifier("64216D40-4C0D-11D3-90C3-00C04F6D7793", "BBREAPI7.ECAMPAIGNFields")]
    public enum ECAMPAIGNFields
    {
        CAMPAIGN_fld_AddedByID = 12,
        CAMPAIGN_fld_Annotation_AutoDisplay = 20,
        CAMPAIGN_fld_Annotation_Text = 21,
        CAMPAIGN_fld_Category = 14,
        CAMPAIGN_fld_CampaignID = 1,
        CAMPAIGN_fld_DateAdded = 11,
        CAMPAIGN_fld_DateChanged = 2,
        CAMPAIGN_fld_DEFAULT_FUND = 3,
        CAMPAIGN_fld_Default_Appeal = 4,
        CAMPAIGN_fld_DESCRIPTION = 5,
        CAMPAIGN_fld_End_Date = 10,
        CAMPAIGN_fld_Goal = 6,
        CAMPAIGN_fld_Import_ID = 0x13,
        CAMPAIGN_fld_Inactive = 15,
        CAMPAIGN_fld_LastChangedByID = 13,
        CAMPAIGN_fld_LimitAppeals = 0x11,
        CAMPAIGN_fld_LimitFunds = 0x10,
        CAMPAIGN_fld_Notes = 0x12,
        CAMPAIGN_fld_SegmentationID = 0x16,
        CAMPAIGN_fld_Sequence = 8,
        CAMPAIGN_fld_Start_Date = 9,
        campaign_fld_ID = 7
    }

    /// <summary>
    /// Every member carries the ALIAS_fld_ prefix. Values 1 to 7 are each used once, with
    /// RECORDS_ID at 7 after SEQUENCE at 6.
    /// </summary>
    [TypeIdentifier("64216D40-4C0D-11D3-90C3-00C04F6D7793", "BBREAPI7.ECONSTITUENTFields"), Guid("9D8694B2-4B9B-11D4-80B5-00B0D0119B1C")]
    public enum ECONSTITUENTFields
    {
        ALIAS_fld_ALIAS_TYPE = 5,
        ALIAS_fld_FIRST_NAME = 1,
        ALIAS_fld_ID = 2,
        ALIAS_fld_KEY_NAME = 3,
        ALIAS_fld_MIDDLE_NAME = 4,
        ALIAS_fld_RECORDS_ID = 7,
        ALIAS_fld_SEQUENCE = 6
    }

    /// <summary>
    /// The 18 members fill 1 to 18. Appeal (1) and AppealRECORDID (12), and likewise Package (9)
    /// and PackageRECORDID (13), are distinct codes.
    /// </summary>
    [Guid("9D8694E7-4B9B-11D4-80B5-00B0D0119B1C"), TypeIdentifier("64216D40-4C0D-11D3-90C3-00C04F6D7793", "BBREAPI7.ECONSTITUENT_APPEALSFields")]
    public enum ECONSTITUENT_APPEALSFields
    {
        CONSTITUENT_APPEALS_fld_Appeal = 1,
        CONSTITUENT_APPEALS_fld_AppealCategoryID = 11,
        CONSTITUENT_APPEALS_fld_AppealRECORDID = 12,
        CONSTITUENT_APPEALS_fld_COMMENTS = 2,
        CONSTITUENT_APPEALS_fld_CONSTIT_ID = 3,
        CONSTITUENT_APPEALS_fld_DATE = 4,
        CONSTITUENT_APPEALS_fld_FinderNumber = 0x10,
        CONSTITUENT_APPEALS_fld_ID = 5,
        CONSTITUENT_APPEALS_fld_Import_ID = 6,
        CONSTITUENT_APPEALS_fld_MailingID = 0x11,
        CONSTITUENT_APPEALS_fld_MarketingSegment = 14,
        CONSTITUENT_APPEALS_fld_MarketingSourceCode = 15,
        CONSTITUENT_APPEALS_fld_OutBoundMessageID = 0x12,
        CONSTITUENT_APPEALS_fld_Package = 9,
        CONSTITUENT_APPEALS_fld_PackageRECORDID = 13,
        CONSTITUENT_APPEALS_fld_Response = 8,
        CONSTITUENT_APPEALS_fld_SEQUENCE = 7,
        CONSTITUENT_APPEALS_fld_TotalGiven = 10
    }

    /// <summary>
    /// Nine members take 1 to 9. LONG_DESC_READONLY is 8 and SHORT_DESC_READONLY is 9, both after
    /// SEQUENCE at 7.
    /// </summary>
    [Guid("9D8694E1-4B9B-11D4-80B5-00B0D0119B1C"), TypeIdentifier("64216D40-4C0D-11D3-90C3-00C04F6D7793", "BBREAPI7.ECONSTITUENT_CODEFields")]
    public enum ECONSTITUENT_CODEFields
    {
        CONSTITUENT_CODE_fld_CODE = 1,
        CONSTITUENT_CODE_fld_CONSTIT_ID = 2,
        CONSTITUENT_CODE_fld_DATE_FROM = 3,
        CONSTITUENT_CODE_fld_DATE_TO = 4,
        CONSTITUENT_CODE_fld_ID = 5,
        CONSTITUENT_CODE_fld_IMPORT_ID = 6,
        CONSTITUENT_CODE_fld_LONG_DESC_READONLY = 8,
        CONSTITUENT_CODE_fld_SEQUENCE = 7,
        CONSTITUENT_CODE_fld_SHORT_DESC_READONLY = 9
    }
}
