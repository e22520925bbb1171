// Stands in for the enums of the Raiser's Edge 7 API type library (BBREAPI7) that 064's BBREAPI7.cs does not embed:
// only the members the connector names. Field enums number the fields of a record, as the API's do.
namespace BBREAPI7
{
    public enum ECONSTITUENT_SOLICITCODESFields { CONSTITUENT_SOLICITCODES_fld_SOLICIT_CODE = 1 }
    public enum ECONSTIT_ADDRESSFields { CONSTIT_ADDRESS_fld_ADDRESS_BLOCK = 1, CONSTIT_ADDRESS_fld_ADDRESS_ID = 2, CONSTIT_ADDRESS_fld_CITY = 3, CONSTIT_ADDRESS_fld_COUNTRY = 4, CONSTIT_ADDRESS_fld_COUNTY = 5, CONSTIT_ADDRESS_fld_DATE_FROM = 6, CONSTIT_ADDRESS_fld_DATE_TO = 7, CONSTIT_ADDRESS_fld_DPBARCODE = 8, CONSTIT_ADDRESS_fld_DPC = 9, CONSTIT_ADDRESS_fld_IMPORT_ID = 10, CONSTIT_ADDRESS_fld_INFO_SOURCE = 11, CONSTIT_ADDRESS_fld_LOT = 12, CONSTIT_ADDRESS_fld_NZCITY = 13, CONSTIT_ADDRESS_fld_POST_CODE = 14, CONSTIT_ADDRESS_fld_PREFERRED = 15, CONSTIT_ADDRESS_fld_REGION = 16, CONSTIT_ADDRESS_fld_SENDMAIL = 17, CONSTIT_ADDRESS_fld_STATE = 18, CONSTIT_ADDRESS_fld_SUBURB = 19, CONSTIT_ADDRESS_fld_TYPE = 20 }
    public enum ECONSTIT_ADDRESS_PHONEFields { CONSTIT_ADDRESS_PHONES_fld_CANNOTBESHARED = 1, CONSTIT_ADDRESS_PHONES_fld_DONOTSHARE = 2, CONSTIT_ADDRESS_PHONES_fld_DO_NOT_CALL = 3, CONSTIT_ADDRESS_PHONES_fld_IMPORT_ID = 4, CONSTIT_ADDRESS_PHONES_fld_NUM = 5, CONSTIT_ADDRESS_PHONES_fld_PHONETYPE = 6, CONSTIT_ADDRESS_PHONES_fld_SHARESTATUS = 7, CONSTIT_ADDRESS_PHONES_fld_TEXT_MSG = 8, CONSTIT_ADDRESS_PHONE_fld_CONSTITADDRESSID = 9, CONSTIT_ADDRESS_PHONE_fld_CONSTITADDRESSPHONESID = 10, CONSTIT_ADDRESS_PHONE_fld_ID = 11 }
    public enum EFINANCIAL2Fields { FINANCIAL2_fld_ACCOUNT_NAME = 1, FINANCIAL2_fld_ACCOUNT_NO = 2, FINANCIAL2_fld_BANK_ID = 3, FINANCIAL2_fld_BANK_STATE_NUMBER = 4, FINANCIAL2_fld_CONSTIT_ID = 5, FINANCIAL2_fld_ID = 6 }
    public enum EGiftFields { GIFT_fld_Appeal = 1, GIFT_fld_Campaign = 2, GIFT_fld_Fund = 3, GIFT_fld_Gift_Status = 4, GIFT_fld_ID = 5, GIFT_fld_NextTransactionDate = 6, GIFT_fld_Type = 7, GIFT_fld_Constit_ID = 8, GIFT_fld_Financial_ID = 9 }
    public enum EGiftSoftCreditFields { GIFTSOFTCREDIT_fld_Constit_ID = 1, GIFTSOFTCREDIT_fld_Amount = 2 }
    public enum EGiftSplitFields { GIFTSPLIT_fld_Appeal = 1, GIFTSPLIT_fld_Campaign = 2, GIFTSPLIT_fld_Fund = 3, GIFTSPLIT_fld_Package = 4, GIFTSPLIT_fld_Amount = 5 }
    public enum EGiftTributeFields { GIFTTRIBUTE_fld_Tribute_ID = 1, GIFTTRIBUTE_fld_Acknowledge = 2, GIFTTRIBUTE_fld_Tribute_Type = 3 }
    public enum ENotepadFields { NOTEPAD_fld_ActualNotes = 1, NOTEPAD_fld_Author = 2, NOTEPAD_fld_Description = 3, NOTEPAD_fld_NotepadDate = 4, NOTEPAD_fld_NotepadType = 5, NOTEPAD_fld_Notes = 6, NOTEPAD_fld_Title = 7 }
    public enum EPackageFields { Package_fld_DESCRIPTION = 1, Package_fld_ID = 2, Package_fld_INACTIVE = 3, Package_fld_Package_ID = 4 }
    public enum ERECORDSFields { RECORDS_fld_ANNOTATION = 1, RECORDS_fld_BIRTHPLACE = 2, RECORDS_fld_BIRTH_DATE = 3, RECORDS_fld_CONSTITUENT_ID = 4, RECORDS_fld_DECEASED = 5, RECORDS_fld_DECEASED_DATE = 6, RECORDS_fld_ETHNICITY = 7, RECORDS_fld_FIRST_NAME = 8, RECORDS_fld_FULL_NAME = 9, RECORDS_fld_GENDER = 10, RECORDS_fld_ID = 11, RECORDS_fld_INACTIVE = 12, RECORDS_fld_INCOME = 13, RECORDS_fld_IS_CONSTITUENT = 14, RECORDS_fld_KEY_INDICATOR = 15, RECORDS_fld_LAST_NAME = 16, RECORDS_fld_MAIDEN_NAME = 17, RECORDS_fld_MARITAL_STATUS = 18, RECORDS_fld_MIDDLE_NAME = 19, RECORDS_fld_NICKNAME = 20, RECORDS_fld_NO_VALID_ADDRESSES = 21, RECORDS_fld_ORG_NAME = 22, RECORDS_fld_PRIMARY_ADDRESSEE_ID = 23, RECORDS_fld_PRIMARY_SALUTATION_ID = 24, RECORDS_fld_RECEIPT_TYPE = 25, RECORDS_fld_RELIGION = 26, RECORDS_fld_SEX = 27, RECORDS_fld_SPOUSE_ID = 28, RECORDS_fld_SUFFIX_1 = 29, RECORDS_fld_SUFFIX_2 = 30, RECORDS_fld_TARGET = 31, RECORDS_fld_TITLE_1 = 32, RECORDS_fld_TITLE_2 = 33, RECORDS_fld_INCOME_RANGE = 34 }
    public enum ERecordSolicitorFields { RECORDSOLICITOR_fld_Solicitor_ID = 1, RECORDSOLICITOR_fld_Amount = 2 }
    public enum ETributeFields { Tribute_fld_ACTIVE = 1, Tribute_fld_DEFAULT_FUND = 2, Tribute_fld_DESCRIPTION = 3, Tribute_fld_FROM_DATE = 4, Tribute_fld_ID = 5, Tribute_fld_NOTES = 6, Tribute_fld_TO_DATE = 7, Tribute_fld_TRIBUTE_TYPE = 8 }
    public enum EUSERFields { USER_fld_CAMPAIGNFORMAT = 1 }
    public enum EattributeFields { Attribute_fld_ATTRIBUTEDATE = 1, Attribute_fld_ATTRIBUTES_ID = 2, Attribute_fld_ATTRIBUTETYPES_ID = 3, Attribute_fld_COMMENTS = 4, Attribute_fld_IMPORTID = 5, Attribute_fld_PARENTID = 6, Attribute_fld_VALUE = 7 }
    public enum EfundFields { Fund_fld_DESCRIPTION = 5, fund_fld_CATEGORY = 1, fund_fld_DEFAULT_APPEAL = 3, fund_fld_DEFAULT_CAMPAIGN_ID = 4, fund_fld_DESCRIPTION = 5, fund_fld_END_DATE = 6, fund_fld_FUND_ID = 7, fund_fld_START_DATE = 8, fund_fld_TYPE = 9 }
    public enum TopViewFilter_Appeal { tvf_Appeal_ActiveAppeals = 1, tvf_Appeal_All = 2 }
    public enum TopViewFilter_Bank { tvf_Bank_All = 1, tvf_Bank_CustomWhereClause = 2 }
    public enum TopViewFilter_Campaign { TopViewFilter_Campaign_CampaignsICanSee = 1, TopViewFilter_Campaign_ShowICanUpdateOrActive = 2 }
    public enum TopViewFilter_Financial2 { tvf_Fin2_All = 1 }
    public enum ECodeTableNumbers { tbnumBanks = 5087 }
    public enum TopViewFilter_Fund { tvf_Fund_ActiveFunds = 1, tvf_Fund_AllFunds = 2 }
    public enum TopViewFilter_Record { tvf_record_Constituents = 1, tvf_record_CustomWhereClause = 2 }
    public enum bbAppealUniqueFields { aufAPPEAL_DESCRIPTION = 1, aufAPPEAL_ID = 2 }
    public enum bbAttributeRecordTypes { bbAttributeRecordType_CONSTITUENT = 1 }
    public enum bbCampaignUniqueFields { cufCAMPAIGN_DESCRIPTION = 1, cufCAMPAIGN_ID = 2 }
    public enum bbFUNDUniqueFields { fufFUND_DESCRIPTION = 1, fufFUND_ID = 2 }
    public enum bbKeyIndicator { bbki_ORG = 1 }
    public enum bbMetaObjects { bbmoGIFT = 1, bbmoGIFT_ATTRIBUTE = 2 }
    public enum bbRECORDUniqueFields { uf_Record_CONSTITUENT_ID = 1 }
    public enum bbSearchScreenOption { SRCH_FRM_ADDNEW = 1, SRCH_FRM_ADDNEW_CONSTITUENT = 2, SRCH_FRM_ADDNEW_INDIVIDUAL = 3, SRCH_FRM_ADDNEW_NONCONSTITUENT = 4, SRCH_FRM_ADDNEW_ORGANIZATION = 5, SRCH_FRM_CANCELLED = 6, SRCH_FRM_OPEN = 7, SRCH_FRM_OPENASLIST = 8 }
    public enum bbSearchTypes { SEARCH_ALL = 1, SEARCH_AP = 2, SEARCH_CM = 3, SEARCH_FN = 4, SEARCH_PK = 5, SEARCH_RECORD = 6 }
    public enum bbServiceObjects { bbsoAttributeTypeServer = 1, bbsoCodeTablesServer = 2, bbsoRecordFinder = 3, bbsoSearchScreen = 4 }
    public enum bbSortOrders { Ascending = 1 }
    public enum bbVbMsgBoxResult {  }
    public enum bbVbMsgBoxStyle {  }
}
