/*
 * Lists batch focus kinds. eFocus_None is 0, so an unset or default value reads as no focus.
 */
using System;
using System.Runtime.InteropServices;

namespace Eltelix.PIA.RE7.BatchData
{
	[Guid("1CED8619-4D14-11D4-80B5-00B0D0119B1C")]
	public enum eBatchFocusTypes
	{
		eFocus_None = 0,
		eFocus_Membership = 1,
		eFocus_EventRegFee = 2,
		eFocus_EventSponsorPledge = 3,
		eFocus_EventOther = 4,
		eFocus_HonMem = 5,
		eFocus_Proposal = 6
	}
}
