/*
 * Numbers three batch prenote rules from 1 to 3, with BATCHPRENOTE_rul_ValidGiftId as 3.
 */
using System;
using System.Runtime.InteropServices;

namespace Eltelix.PIA.RE7.BatchData
{
	[Guid("1CED860A-4D14-11D4-80B5-00B0D0119B1C")]
	public enum EBatchPrenoteRules
	{
		BATCHPRENOTE_rul_DonorIsAConstituent = 1,
		BATCHPRENOTE_rul_ValidConstituentBankId,
		BATCHPRENOTE_rul_ValidGiftId
	}
}
