/*
 * Numbers batch gift fields, mostly with explicit values, so declaration order does not follow
 * value order. A member without a value takes the previous member's value plus one. Some numbers,
 * such as 32, 33, 37 and 44, have no member. Read a member's value from the nearest explicit value
 * above it, not from its position in the list.
 */
using System;
using System.Runtime.InteropServices;

namespace Eltelix.PIA.RE7.BatchData
{
	[Guid("1CED8620-4D14-11D4-80B5-00B0D0119B1C")]
	public enum EBatchGiftFields
	{
		/// <summary>
		/// This member is declared first but is 46, while the member after it is 1.
		/// </summary>
		BatchGift_fld_MatchingGiftBatchGiftID = 46,
		BatchGift_fld_Acknowledge_Flag = 1,
		BatchGift_fld_Amount_Subject_To_Vat = 7,
		BatchGift_fld_Anonymous = 8,
		BatchGift_fld_Authorization_Code = 9,
		BatchGift_fld_Bank = 10,
		BatchGift_fld_Check_Date = 17,
		BatchGift_fld_Check_Number = 18,
		BatchGift_fld_Claim_No = 19,
		BatchGift_fld_Constituent_Code = 20,
		BatchGift_fld_Constit_ID = 22,
		BatchGift_fld_Covenant_No = 23,
		BatchGift_fld_Gift_Status = 24,
		BatchGift_fld_Credit_Card_Number = 25,
		BatchGift_fld_RowSequence = 62,
		BatchGift_fld_Credit_Type = 26,
		BatchGift_fld_Currency_Amount = 27,
		BatchGift_fld_Currency_Country = 28,
		BatchGift_fld_Currency_Exchange_Rate = 29,
		BatchGift_fld_Currency_Receipt_Amount = 30,
		BatchGift_fld_Date_1st_Pay = 31,
		BatchGift_fld_Dte = 34,
		BatchGift_fld_Expires_On = 35,
		BatchGift_fld_Gift_Code = 36,
		BatchGift_fld_Installment_Frequency = 39,
		BatchGift_fld_Letter_Code = 45,
		BatchGift_fld_Number_Of_Installments = 47,
		BatchGift_fld_Number_Years = 48,
		BatchGift_fld_Payment_Type = 49,
		BatchGift_fld_Post_Date = 50,
		BatchGift_fld_Post_Status = 51,
		BatchGift_fld_Receipt_Amount = 54,
		BatchGift_fld_Receipt_Flag = 55,
		BatchGift_fld_Receipt_Number = 56,
		BatchGift_fld_Ref = 58,
		BatchGift_fld_Reference_Date = 59,
		BatchGift_fld_Reference_Number = 60,
		BatchGift_fld_Remind_Flag = 61,
		BatchGift_fld_Type = 82,
		BatchGift_fld_Vat_Tax_Code = 84,
		BatchGift_fld_EFT_ID = 86,
		BatchGift_fld_Drawer = 88,
		BatchGift_fld_Issuer = 40,
		BatchGift_fld_IssuerSymbol = 41,
		BatchGift_fld_IssuerNumUnits = 42,
		BatchGift_fld_IssuerMedianPrice = 43,
		BatchGift_fld_BenefitsIncludeNotes = 12,
		BatchGift_fld_UserGiftId = 83,
		BatchGift_fld_GiftSubType = 81,
		BatchGift_fld_AmountBills = 6,
		BatchGift_fld_AmountCoins = 5,
		BatchGift_fld_Amount = 4,
		BatchGift_fld_AcknowledgeDate = 2,
		BatchGift_fld_ReceiptDate = 57,
		BatchGift_fld_Schedule_Month = 70,
		BatchGift_fld_Schedule_DayOfMonth = 68,
		/// <summary>
		/// This follows the explicit 68, so it is 69.
		/// </summary>
		BatchGift_fld_Schedule_DayOfMonth2,
		BatchGift_fld_Schedule_MonthlyDayOfWeek = 71,
		BatchGift_fld_Schedule_Spacing = 74,
		BatchGift_fld_Schedule_MonthlyType = 73,
		BatchGift_fld_Schedule_MonthlyOrdinal = 72,
		BatchGift_fld_Schedule_SMDayType1 = 75,
		/// <summary>
		/// These follow the explicit 75, so SMDayType2 is 76 and WeeklyDayOfWeek is 77.
		/// </summary>
		BatchGift_fld_Schedule_SMDayType2,
		BatchGift_fld_Schedule_WeeklyDayOfWeek,
		BatchGift_fld_BatchHeaderID = 3,
		BatchGift_fld_BatchGiftID = 11,
		BatchGift_fld_GiftBarCode = 67,
		BatchGift_fld_Campaign = 13,
		/// <summary>
		/// Fund follows Campaign's 13 and is 14; Appeal is 15.
		/// </summary>
		BatchGift_fld_Fund,
		BatchGift_fld_Appeal,
		BatchGift_fld_ConstitName = 38,
		BatchGift_fld_Package = 16,
		BatchGift_fld_ProcessedByEFT = 92,
		/// <summary>
		/// Received follows the explicit 92 and is 93.
		/// </summary>
		BatchGift_fld_Received,
		BatchGift_fld_PromptedForMatchingGifts = 21,
		BatchGift_fld_PromptedForOutstanding = 66,
		BatchGift_fld_PromptedForSoftCredits = 103,
		BatchGift_fld_PromptedGift = 98,
		BatchGift_fld_SendPrenotification = 108,
		BatchGift_fld_Send_Prenote_Units = 110,
		BatchGift_Fld_RejectionCode = 64,
		/// <summary>
		/// TransactionCode follows RejectionCode's 64 and is 65.
		/// </summary>
		BatchGift_Fld_TransactionCode,
		BatchGift_Fld_TypeOfAccount = 63,
		BatchGift_fld_R185_Date_Returned = 52,
		/// <summary>
		/// R185_Date_Sent follows the explicit 52 and is 53.
		/// </summary>
		BatchGift_fld_R185_Date_Sent,
		BatchGift_fld_Standing_Order_Sent = 79,
		BatchGift_fld_HasBenefitNotes = 107,
		BatchGift_fld_TaxCanBeClaimed = 96,
		BatchGift_fld_Schedule_EndDate = 111,
		BatchGift_fld_BenefitsNotes = 90,
		/// <summary>
		/// OrderType follows BenefitsNotes' 90 and is 91.
		/// </summary>
		BatchGift_fld_OrderType,
		BatchGift_fld_VAT_Amount_Charged = 85,
		BatchGift_fld_VoucherAgency = 124,
		BatchGift_fld_CreateOverpayment = 94,
		BatchGift_fld_OverpaymentAmount = 99,
		BatchGift_fld_InstructionType = 127,
		BatchGift_fld_InstructionCancelDate = 129,
		BatchGift_fld_InstructionSentDate = 128,
		BatchGift_fld_InstructionSetupDate = 130,
		/// <summary>
		/// AdvanceNoticeSentDate follows the explicit 130 and is 131.
		/// </summary>
		BatchGift_fld_AdvanceNoticeSentDate,
		BatchGift_fld_SendInstruction = 126,
		BatchGift_fld_CardholderName = 133,
		/// <summary>
		/// These continue from CardholderName's 133: Continuous is 134, DDIReceivedDate 135 and
		/// DDISource 136.
		/// </summary>
		BatchGift_fld_Continuous,
		BatchGift_fld_DDIReceivedDate,
		BatchGift_fld_DDISource,
		BatchGift_fld_SoldStock_SaleDate = 112,
		/// <summary>
		/// The SoldStock members continue from 112: Broker_Fee is 113, SaleAmount 114, PostDate
		/// 115, PostStatus 116 and Notes 117.
		/// </summary>
		BatchGift_fld_SoldStock_Broker_Fee,
		BatchGift_fld_SoldStock_SaleAmount,
		BatchGift_fld_SoldStock_PostDate,
		BatchGift_fld_SoldStock_PostStatus,
		BatchGift_fld_SoldStock_Notes,
		BatchGift_fld_Receipt_Stack = 138,
		/// <summary>
		/// These continue from Receipt_Stack's 138: TaxEligibleCovenant is 139, DefaultedSchedule
		/// 140, GiftStatusDate 141 and GiftGUID 142.
		/// </summary>
		BatchGift_fld_TaxEligibleCovenant,
		BatchGift_fld_DefaultedSchedule,
		BatchGift_fld_GiftStatusDate,
		BatchGift_fld_GiftGUID,
		BatchGift_fld_GiftAidQMethod = 172,
		/// <summary>
		/// These continue from GiftAidQMethod's 172: PromptedForSolicitors is 173, and so on up to
		/// AMPAuctionDB at 178.
		/// </summary>
		BatchGift_fld_PromptedForSolicitors,
		BatchGift_fld_CPTransactionID,
		BatchGift_fld_PlannedGiftID,
		BatchGift_fld_AMPPeopleID,
		BatchGift_fld_AMPPeopleDB,
		BatchGift_fld_AMPAuctionDB,
		BatchGift_fld_SourceCode = 209,
		/// <summary>
		/// MailingID follows SourceCode's 209 and is 210; FinderNumber is 211.
		/// </summary>
		BatchGift_fld_MailingID,
		BatchGift_fld_FinderNumber,
		/// <summary>
		/// The explicit 212 equals the value it would get anyway; BBNCTransactions_ID after it is
		/// 213.
		/// </summary>
		BatchGift_fld_IsOnlineGift = 212,
		BatchGift_fld_BBNCTransactions_ID,
		/// <summary>
		/// CardToken is set to 215, which leaves 214 unused; EFTTransactionID is 216.
		/// </summary>
		BatchGift_fld_CardToken = 215,
		BatchGift_fld_EFTTransactionID
	}
}
