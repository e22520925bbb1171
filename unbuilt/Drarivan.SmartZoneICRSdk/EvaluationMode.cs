/*
 * Lists three evaluation modes, implicitly numbered 0 to 2 in order.
 */
namespace Drarivan.SmartZoneICRSdk
{
	public enum EvaluationMode
	{
		TrialDialog,
		Timeout,
		Watermark
	}
}
