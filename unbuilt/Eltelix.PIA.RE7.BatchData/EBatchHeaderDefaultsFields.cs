/*
 * Numbers batch header default fields from 1 to 7 in declaration order, ending with
 * BATCHHEADERDEFAULTS_fld_PublicFlag at 7.
 */
using System;
using System.Runtime.InteropServices;

namespace Eltelix.PIA.RE7.BatchData
{
	[Guid("CC4B7B7B-C2A1-4F0E-B630-D042CB700CD4")]
	public enum EBatchHeaderDefaultsFields
	{
		BATCHHEADERDEFAULTS_fld_ID = 1,
		BATCHHEADERDEFAULTS_fld_USER_ID,
		BATCHHEADERDEFAULTS_fld_BatchFocus,
		BATCHHEADERDEFAULTS_fld_EventID,
		BATCHHEADERDEFAULTS_fld_IsRecurring,
		BATCHHEADERDEFAULTS_fld_IncludeForDeposit,
		BATCHHEADERDEFAULTS_fld_PublicFlag
	}
}
