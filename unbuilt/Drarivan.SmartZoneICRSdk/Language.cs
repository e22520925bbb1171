/*
 * Enumerates OCR languages, with the Browsable attribute applied to the type.
 */
using System.ComponentModel;

namespace Drarivan.SmartZoneICRSdk
{
	/// <summary>
	/// Defining OCR languages
	/// </summary>
	[Browsable(true)]
	public enum Language
	{
		English = 0,
		Danish,
		Dutch,
		Finnish,
		French,
		German,
		Italian,
		Norwegian,
		Portuguese,
		Spanish,
		Swedish,
		/// <summary>
		/// Set apart at 255; Danish through Swedish count up to 10.
		/// </summary>
		WesternEuropean = 255
	}
}
