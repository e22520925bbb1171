/*
 * Assigns each batch constituent field a fixed number from 1 to 199, with no gaps. The enum holds
 * no logic, so the name-to-number mapping is its only behaviour. Despite the name, the values are
 * consecutive rather than powers of two, so OR-combining members does not give a set that can be
 * taken apart again: 1 | 2 gives 3, which is eSF_Org_MatchingGiftFlag.
 */
using System;
using System.Runtime.InteropServices;

namespace Eltelix.PIA.RE7.BatchData
{
	/// <summary>
	/// The Guid attribute gives the enum a fixed identity when it is exposed through COM interop,
	/// so changing it changes the type that COM callers see.
	/// </summary>
	[Guid("1CED8635-4D14-11D4-80B5-00B0D0119B1C")]
	public enum eBatchConstitFieldFlags
	{
		/// <summary>
		/// The lowest value is 1, so default(eBatchConstitFieldFlags), which is 0, names no member.
		/// </summary>
		eSF_ConstitName = 1,
		eSF_KeyIndicator = 2,
		/// <summary>
		/// Members 3 to 12 are the Org matching-gift fields, and members 50 to 59 repeat the same
		/// names with a Business prefix, each exactly 47 higher (3 + 47 = 50, 12 + 47 = 59).
		/// </summary>
		eSF_Org_MatchingGiftFlag = 3,
		eSF_Org_MatchingGiftNotes = 4,
		eSF_Org_MatchMaxPerGift = 5,
		eSF_Org_MatchMaxTotal = 6,
		eSF_Org_MatchMaxAnnual = 7,
		eSF_Org_MatchMinPerGift = 8,
		eSF_Org_MatchMinTotal = 9,
		eSF_Org_MatchMinAnnual = 10,
		eSF_Org_MatchFiscalYear = 11,
		eSF_Org_MatchFactor = 12,
		eSF_Org_Subsidiaries = 13,
		eSF_Ind_DeceasedFlag = 14,
		eSF_Ind_Deceased = 15,
		eSF_Org_ParentCorp = 16,
		/// <summary>
		/// The single-address parts start here at 17, but City, State, ZIP, Country, Suburb and
		/// NZCity for this address come later at 91 to 96, while County stays at 19.
		/// </summary>
		eSF_Address_Type = 17,
		eSF_Address_Full = 18,
		eSF_Address_County = 19,
		eSF_Address_Region = 20,
		eSF_Address_CART = 21,
		eSF_Address_LOT = 22,
		eSF_Address_DPC = 23,
		eSF_Address_InfoSource = 24,
		eSF_ReceiptType = 25,
		eSF_Gender = 26,
		eSF_SpouseName = 27,
		eSF_BusinessName = 28,
		eSF_ContactName = 29,
		eSF_RelationIndName = 30,
		eSF_RelationOrgName = 31,
		eSF_SpouseAddress = 32,
		eSF_BusinessAddress = 33,
		eSF_ContactAddress = 34,
		eSF_RelationIndAddress = 35,
		eSF_RelationOrgAddress = 36,
		eSF_AnnotationAutoDisplay = 37,
		eSF_AnnotationText = 38,
		eSF_BankName = 39,
		eSF_BankSortCode = 40,
		eSF_SolicitorRelationName = 41,
		eSF_Education = 42,
		eSF_Spouse_DeceasedFlag = 43,
		eSF_Spouse_Deceased = 44,
		eSF_Contact_DeceasedFlag = 45,
		eSF_Contact_Deceased = 46,
		eSF_ConstituencyCode = 47,
		eSF_CreditCardType = 48,
		eSF_AssignedAppeal = 49,
		eSF_Business_MatchingGiftFlag = 50,
		eSF_Business_MatchingGiftNotes = 51,
		eSF_Business_MatchMaxPerGift = 52,
		eSF_Business_MatchMaxTotal = 53,
		eSF_Business_MatchMaxAnnual = 54,
		eSF_Business_MatchMinPerGift = 55,
		eSF_Business_MatchMinTotal = 56,
		eSF_Business_MatchMinAnnual = 57,
		eSF_Business_MatchFiscalYear = 58,
		eSF_Business_MatchFactor = 59,
		/// <summary>
		/// Action fields are not in one block: they sit at 60 to 63 here, then at 84, 86 to 90, 172
		/// to 173, 180 to 182 and 192 to 197, so a range check over one block misses the rest.
		/// </summary>
		eSF_Action_Category = 60,
		eSF_Action_Phone = 61,
		eSF_Action_Letter = 62,
		eSF_Action_Location = 63,

		eSF_IsHonMem = 64,
		eSF_Tribute_Type = 65,

		/// <summary>
		/// Acknowledgee members 66 to 70 follow the party order Spouse, Business, Contact,
		/// RelationInd, RelationOrg, which is the same order used by the per-party address blocks
		/// from 97.
		/// </summary>
		eSF_Spouse_Acknowledgee = 66,
		eSF_Business_Acknowledgee = 67,
		eSF_Contact_Acknowledgee = 68,
		eSF_RelationInd_Acknowledgee = 69,
		eSF_RelationOrg_Acknowledgee = 70,

		eSF_Membership_Category = 71,
		eSF_Membership_Program = 72,
		eSF_Membership_Dues = 73,
		eSF_Membership_GivenBy = 74,
		eSF_Membership_SubCategory = 75,
		
		eSF_Prospect_GiftsToOtherOrgs = 76,
		
		eSF_PrimaryAlumni = 77,
		eSF_BranchName = 78,
		eSF_BankHolderName = 79,

		/// <summary>
		/// Each primary addressee or salutation value is followed by an _Edit twin one higher: 80
		/// and 81, 82 and 83, and later 148 and 149, 150 and 151.
		/// </summary>
		eSF_PrimaryAddressee = 80,
		eSF_PrimaryAddressee_Edit = 81,
		
		eSF_PrimarySalutation = 82,
		eSF_PrimarySalutation_Edit = 83,
		eSF_Action_Contact = 84,
		eSF_Volunteer_Timesheet = 85,

		eSF_Action_AutoRemind = 86,
		eSF_Action_RemindValue = 87,
		eSF_Action_RemindFrequency = 88,
		eSF_Action_NotifyUsing = 89,
		eSF_Action_UserID = 90,
		
		eSF_Address_City = 91,
		eSF_Address_State = 92,
		eSF_Address_ZIP = 93,
		eSF_Address_Country = 94,
		eSF_Address_Suburb = 95,
		eSF_Address_NZCity = 96,

		/// <summary>
		/// Each party block has seven members in the order City, State, Zip, Country, Suburb,
		/// NZCity, County, and each block starts seven after the one before it: 97, 104, 111, 118,
		/// 125.
		/// </summary>
		eSF_Spouse_City = 97,
		eSF_Spouse_State = 98,
		eSF_Spouse_Zip = 99,
		eSF_Spouse_Country = 100,
		eSF_Spouse_Suburb = 101,
		eSF_Spouse_NZCity = 102,
		eSF_Spouse_County = 103,

		eSF_Business_City = 104,
		eSF_Business_State = 105,
		eSF_Business_Zip = 106,
		eSF_Business_Country = 107,
		eSF_Business_Suburb = 108,
		eSF_Business_NZCity = 109,
		eSF_Business_County = 110,

		eSF_Contact_City = 111,
		eSF_Contact_State = 112,
		eSF_Contact_Zip = 113,
		eSF_Contact_Country = 114,
		eSF_Contact_Suburb = 115,
		eSF_Contact_NZCity = 116,
		eSF_Contact_County = 117,

		eSF_RelIndAddr_City = 118,
		eSF_RelIndAddr_State = 119,
		eSF_RelIndAddr_Zip = 120,
		eSF_RelIndAddr_Country = 121,
		eSF_RelIndAddr_Suburb = 122,
		eSF_RelIndAddr_NZCity = 123,
		eSF_RelIndAddr_County = 124,

		eSF_RelOrgAddr_City = 125,
		eSF_RelOrgAddr_State = 126,
		eSF_RelOrgAddr_Zip = 127,
		eSF_RelOrgAddr_Country = 128,
		eSF_RelOrgAddr_Suburb = 129,
		eSF_RelOrgAddr_NZCity = 130,
		eSF_RelOrgAddr_County = 131,

		eSF_OrgName = 132,
		eSF_FullName = 133,
		eSF_FullAddress = 134,

		eSF_Spouse_FullName = 135,
		eSF_Contact_FullName = 136,
		eSF_RelationInd_FullName = 137,
		eSF_Spouse_FullAddress = 138,
		eSF_Contact_FullAddress = 139,
		eSF_RelationInd_FullAddress = 140,
		eSF_Business_FullAddress = 141,
		eSF_RelationOrg_FullAddress = 142,

		eSF_ContactFirstName = 143,
		eSF_VolAssignment_Status = 144,
		eSF_VolAssignment_RequestedOn = 145,
		eSF_VolAssignment_LetterSent = 146,
		eSF_VolAssignment_LetterSentOn = 147,

		eSF_ContactPrimaryAddressee = 148,
		eSF_ContactPrimaryAddressee_Edit = 149,
		eSF_ContactPrimarySalutation = 150,
		eSF_ContactPrimarySalutation_Edit = 151,

		eSF_Record_NickName = 152,
		eSF_Record_MaidenName = 153,

		eSF_FirstName = 154,
		eSF_Education_KnownName = 155,
		eSF_CreditCard_Reference = 156,

		eSF_PhilantropicInterest_Comments = 157,
		eSF_OtherGifts_Reason = 158,
		eSF_OtherGifts_Comments = 159,
		eSF_FinancialInfo_Notes = 160,
		eSF_JobAssignment_Notes = 161,
		eSF_VolMandate_Notes = 162,

		eSF_SpouseFirstName = 163,
		eSF_SpouseNickName = 164,
		eSF_SpouseMaidenName = 165,

		eSF_IndividualFirstName = 166,
		eSF_IndividualNickName = 167,
		eSF_IndividualMaidenName = 168,

		eSF_Proposal_Notes = 169,
		eSF_Ratings_Notes = 170,
		eSF_TimeSheet_Notes = 171,

		eSF_ActionCompleted = 172,
		eSF_ActionCompletedDate = 173,
	
		eSF_ContactNickName = 174,
		eSF_CONTACTMAIDENName = 175,
		eSF_Proposal_Contact = 176,

		eSF_Relation_Education = 177,
		eSF_Contact_Education = 178,
		eSF_Spouse_Education = 179,
		eSF_Action_Proposal = 180,
        eSF_Action_Campaign = 181,
        eSF_Action_Fund = 182,
        eSF_Proposal_Campaign = 183,
        eSF_Proposal_Fund = 184,
		eSF_Business_Address_Preferred = 185,
		eSF_Fund_Rel_Fund = 186,
		eSF_RelationIndFirstName = 187,
		eSF_RelationIndMiddleName = 188,
		eSF_Solicitor_Campaign = 189, 
		eSF_Solicitor_Fund = 190, 
		eSF_Spouse_SoftCredit = 191,
		eSF_Action_Alert_Title = 192,
		eSF_Action_Issue = 193,
		eSF_Action_Delivery_Method = 194,
        eSF_Action_Recipient_Name = 195,
        eSF_Action_Link_ID = 196,
        eSF_Action_Selected_Appeal_ID = 197,
        eSF_Solicitor_Appeal = 198,
		/// <summary>
		/// 199 is the highest value. A new member placed next would take 200, the same int as
		/// TIMESHEET_CONSTITUENTID in eBatchTimesheetSpecialFields.
		/// </summary>
		eSF_Bank_IBAN = 199,
	}
}
