/*
 * Declares three error reporting levels, implicitly numbered 0 to 2.
 */
namespace Drarivan.SmartZoneICRSdk
{
	public enum ErrorLevelInfo
	{
		Production,
		Development,
		Detailed
	}
}
