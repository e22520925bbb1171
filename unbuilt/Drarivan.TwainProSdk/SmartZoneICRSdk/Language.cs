using System.ComponentModel;

namespace Drarivan.SmartZoneICRSdk
{
	/// <summary>
	/// Specifies language for ICR engines.
	/// </summary>
    [Browsable(true)]
	public enum Language
	{
		/// <summary>
		/// The English language (including the full character set from U+0020 
		/// to U+007E).
		/// </summary>
		English,
		/// <summary>
		/// The Danish language (including the Latin-1 Supplement Unicode 
		/// block, from U+00C0 to U+00FF).
		/// </summary>
		Danish,
		/// <summary>
		/// The Dutch language 
		/// including the Latin-1 Supplement Unicode block, from U+00C0to 
		/// U+00FF and the Latin Extended-A block, from U+0130 to U+017E).
		/// </summary>
		Dutch,
		/// <summary>
		/// The Finnish language (including the Latin-1 Supplement Unicode 
		/// block, from U+00C0 to U+00FF).
		/// </summary>
		Finnish,
		/// <summary>
		/// The French language (including the Latin-1 Supplement Unicode 
		/// block, from U+00C0 to U+00FF).
		/// </summary>
		French,
		/// <summary>
		/// The German language (including the Latin-1 Supplement Unicode 
		/// block, from U+00C0 to U+00FF).
		/// </summary>
		German,
		/// <summary>
		/// The Italian language (including the Latin-1 Supplement Unicode 
		/// block, from U+00C0 to U+00FF).
		/// </summary>
		Italian,
		/// <summary>
		/// The Norwegian language (including the Latin-1 Supplement Unicode 
		/// block, from U+00C0 to U+00FF).
		/// </summary>
		Norwegian,
		/// <summary>
		/// The Portuguese language (including the Latin-1 Supplement Unicode 
		/// block, from U+00C0 to U+00FF).
		/// </summary>
		Portuguese,
		/// <summary>
		/// The Spanish language (including the Latin-1 Supplement Unicode 
		/// block, from U+00C0 to U+00FF).
		/// </summary>
		Spanish,
		/// <summary>
		/// The Swedish language (including the Latin-1 Supplement Unicode 
		/// block, from U+00C0 to U+00FF).
		/// </summary>
		Swedish,
		/// <summary>
		/// The Western European language (including characters from various 
		/// Unicode blocks).
		/// </summary>
		WesternEuropean = 255,
	}
}
