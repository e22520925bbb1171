/*
 * Numbers three batch header rules from 1 to 3, with BatchHeader_rul_ValidEventID as 3.
 */
using System;
using System.Runtime.InteropServices;

namespace Eltelix.PIA.RE7.BatchData
{
	[Guid("1CED861A-4D14-11D4-80B5-00B0D0119B1C")]
	public enum EBatchHeaderRules
	{
		BatchHeader_rul_BatchNumberUnique = 1,
		BatchHeader_rul_NoDepositIfCashPresent,
		BatchHeader_rul_ValidEventID
	}
}
