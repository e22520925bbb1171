/*
 * Numbers batch status and prompt messages from 1 to 28 with no gaps, so default(eBatchMessage),
 * which is 0, names no member.
 */
using System;
using System.Runtime.InteropServices;

namespace Eltelix.PIA.RE7.BatchData
{
	[Guid("1CED862B-4D14-11D4-80B5-00B0D0119B1C")]
	public enum eBatchMessage
	{
		eBMReady = 1,
		eBMRefresh = 2,
		eBMSave = 3,
		eBMDateField = 4,
		eBMAmountField = 5,
		eBMSearchField = 6,
		eBMTableLookup = 7,
		eBMDuplicateSearch = 8,
		eBMAuthorize = 9,
		eBMClearAuthorize = 10,
		eBMGlobalAdd = 11,
		eBMCreditCardLookup = 12,
		eBMLoadingConstitFields = 13,
		eBMUpdatingConstitFields = 14,
		eBMValidating = 15,
		eBMLoadingMatchingGiftInfo = 16,
		eBMBankField = 17,
		eBMSavingConstituent = 18,
		eBMF3ForNameF7ForSearch = 19,
		eBMF7ForAddressForm = 20,
		eBMF7ForNameForm = 21,
		eBMF7ForZoom = 22,
		
		/// <summary>
		/// These values continue the same sequence after 22, so a new message would take 29 and
		/// earlier numbers keep their names.
		/// </summary>
		eBMF3ForFirstName = 23,
		eBMF3ForLastName = 24,
		eBMF73ForSearchLastName = 25,
		eBMF3KnownName = 26,
		eBMF7RelationTribute = 27,
        eBMF3ForConstitName = 28
	}
}
