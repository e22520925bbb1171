/*
 * Numbers the fields of a batch header record, starting at 1 and rising by one per member in
 * declaration order. BATCHHEADER_fld_BATCHID is 1 and BatchHeader_fld_BBPS_DD_TransactionBatchID
 * is 65. The Guid gives the enum a fixed COM identity.
 */
using System;
using System.Runtime.InteropServices;

namespace Eltelix.PIA.RE7.BatchData
{
	[Guid("1CED861C-4D14-11D4-80B5-00B0D0119B1C")]
	public enum EBATCHHEADERFields
	{
		BATCHHEADER_fld_BATCHID = 1,
		/// <summary>
		/// Every value is positional, so inserting or moving a member renumbers all the members
		/// after it.
		/// </summary>
		BATCHHEADER_fld_BATCHNUMBER,
		BATCHHEADER_fld_CREATEDBY,
		BATCHHEADER_fld_DATEADDED,
		BatchHeader_fld_Deleted,
		BATCHHEADER_fld_DESCRIPTION,
		BATCHHEADER_fld_INCLUDEFORDEPOSIT,
		BATCHHEADER_fld_LASTCHANGED,
		BATCHHEADER_fld_LASTPOSTED,
		BATCHHEADER_fld_PROJECTEDAMOUNT,
		BATCHHEADER_fld_RECURRING,
		BATCHHEADER_fld_TIMESPOSTED,
		BatchHeader_fld_USEDFORRECURRING,
		BatchHeader_fld_OrgBanksId,
		BATCHHEADER_fld_BANKNAME,
		BATCHHEADER_fld_IMPORTDATE,
		BatchHeader_fld_BRAdjustmentId,
		BatchHeader_fld_BankRecImported,
		BatchHeader_fld_PostedAmount,
		BatchHeader_fld_OriginalDescription,
		BATCHHEADER_fld_ProjectedNumRecs,
		BatchHeader_fld_PostedNumRecs,
		BATCHHEADER_fld_PublicFlag,
		BATCHHEADER_fld_BatchFocus,
		BATCHHEADER_fld_ActualNumRecs,
		BATCHHEADER_fld_ActualAmount,
		BATCHHEADER_fld_MGActualNumRecs,
		BATCHHEADER_fld_MGActualAmount,
		BatchHeader_fld_LastChangedByID,
		BatchHeader_fld_Installment_Frequency,
		BatchHeader_fld_DateBasedOnOption,
		BatchHeader_fld_DateBasedOnOption2,
		/// <summary>
		/// Counting from 1 at BATCHHEADER_fld_BATCHID, BatchHeader_fld_DateBasedOn comes out as 33.
		/// </summary>
		BatchHeader_fld_DateBasedOn,
		BatchHeader_fld_Number_of_Installments,
		BatchHeader_fld_Schedule_MonthlyType,
		BatchHeader_fld_Schedule_MonthlyOrdinal,
		BatchHeader_fld_Schedule_MonthlyDayOfWeek,
		BatchHeader_fld_Schedule_Month,
		BatchHeader_fld_Schedule_SMDayType1,
		BatchHeader_fld_Schedule_SMDayType2,
		BatchHeader_fld_Schedule_DayOfMonth,
		BatchHeader_fld_Schedule_DayOfMonth2,
		BatchHeader_fld_Schedule_Spacing,
		BatchHeader_fld_Schedule_WeeklyDayOfWeek,
		BatchHeader_fld_CreatedByText,
		BatchHeader_fld_RecurringParentID,
		BatchHeader_fld_NameFormat,
		BatchHeader_fld_Tribute,
		BatchHeader_fld_TributeType,
		BatchHeader_fld_Acknowledge,
		BatchHeader_fld_TransmissionFileCreated,
		BatchHeader_fld_TransactionsDueOn,
		BatchHeader_fld_FinancialProcessingDate,
		BatchHeader_fld_SponsoringBank,
		BatchHeader_fld_TributeName,
		BatchHeader_fld_TributeRecordsID,
		/// <summary>
		/// BATCHHEADER_fld_BatchType is 57 by the same count.
		/// </summary>
		BATCHHEADER_fld_BatchType,
		BatchHeader_fld_EventID,
		BatchHeader_fld_SortOrder,
		BatchHeader_fld_SortField,
		BatchHeader_fld_RequestFileName,
		BatchHeader_fld_RequestFileProcessId,
		BatchHeader_fld_BBPS_TransactionBatchID,
		BatchHeader_fld_CategoriesID,
		/// <summary>
		/// This last member is 65. A member appended after it would get 66 without shifting any
		/// other.
		/// </summary>
		BatchHeader_fld_BBPS_DD_TransactionBatchID
	}
}
