/*
 * Holds bit values for choosing which gift data to load. They are meant to be OR-combined into one
 * mask and tested bit by bit.
 */
namespace Eltelix.PIA.RE7.BatchData
{
	using System;
	using System.Runtime.InteropServices;

	[Guid("1CED8638-4D14-11D4-80B5-00B0D0119B1C")]
	public enum eBatchGiftLoadTypes
	{
		eMatchingGifts	= 1,
		eSoftCredits	= 2,
		eBenefits		= 4,
		eCurrencyInfo	= 8,
        eAddPayment     = 16,
		eInstallments	= 32,
		eApplyToPledge	= 64,
		eGiftSplits		= 128,
		eGiftTributes	= 256,
		eSolicitors		= 512,
        eMemTransactions = 1024,
        eEventTransactions = 2048,
		eProposals		= 4096,
		/// <summary>
		/// 8175 is the OR of every bit from 1 to 4096 except 16, so eAddPayment, eNone and
		/// eDesignations fall outside this mask.
		/// </summary>
		eLoadForAll		= 8175,
		eNone			= 8192,
		eDesignations	= 16384
	};
}
