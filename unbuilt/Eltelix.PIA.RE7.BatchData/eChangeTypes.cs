/*
 * Picks how an amount is changed: raised or lowered by a percentage or an amount, or set to a
 * specific amount. The default value 0 means increase by percentage.
 */
namespace Eltelix.PIA.RE7.BatchData
{
	using System;
	using System.Runtime.InteropServices;

	[Guid("1CED862A-4D14-11D4-80B5-00B0D0119B1C")]
	public enum eChangeTypes
	{
		eChangeType_IncreaseByPercentage = 0,
		eChangeType_IncreaseByAmount	= 1,
		eChangeType_DecreaseByPercentage = 2,
		eChangeType_DecreaseByAmount	= 3,
		eChangeType_ChangeToSpecificAmount = 4
	};
}
