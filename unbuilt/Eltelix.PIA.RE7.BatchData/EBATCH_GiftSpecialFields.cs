/*
 * Gift special field ids: 200 to 204 run in order, and GIFTFIELDSOLICITORNAMES is set explicitly
 * to 78.
 */
using System;
using System.Runtime.InteropServices;

namespace Eltelix.PIA.RE7.BatchData
{
	[Guid("1CED861E-4D14-11D4-80B5-00B0D0119B1C")]
	public enum EBATCH_GiftSpecialFields
	{
		GIFTCONSTITUENTIDFIELD = 200,
		GIFTBARCODEFIELD,
		GIFTREJECTIONCODE,
		GIFTTRANSACTIONCODE,
		GIFTTYPEOFACCOUNT,
		GIFTFIELDSOLICITORNAMES = 78
	}
}
