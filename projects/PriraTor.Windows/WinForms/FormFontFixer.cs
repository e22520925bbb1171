using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace PriraTor.Windows.WinForms;

/// <summary>
/// FormFontFixer is a global singleton that provides a method to fix the
/// fonts of the direct child controls of a root control.
/// <br />
/// <br />
/// This class makes use of a dynamic caching mechanism that reduces memory
/// overhead by only generating the replacement fonts once. Each replacement font
/// is cached and reused when needed. This single instance approach prevents
/// the generation of multiple pairs of fonts per form.
/// </summary>
public class FormFontFixer
{
	private static FormFontFixer _instance;

	/// <summary>
	/// Primary access point to singleton instance.
	/// </summary>
	public static FormFontFixer Instance => _instance ??= new FormFontFixer();

	/// <summary>
	/// The font name that we will focus on replacing. Additional entries can
	/// be added if needed.
	/// </summary>
	private readonly List<string> _fontReplaceList;

	/// <summary>
	/// The cached default font, acquired once upon initialization.
	/// </summary>
	private readonly Font _defaultFont;

	/// <summary>
	/// Cache used for fonts that have already been evaluated.
	/// The key represents a font in its "original" state (potentially the Tahoma
	/// or Microsoft Sans Serif), while the value is the font that will be used
	/// as a replacement, generally the system MessageBoxFont value.
	/// </summary>
	private readonly Dictionary<Font, Font> _conversionCache;
	
	/// <summary>
	/// Lock used to control access to the font conversion cache.
	/// </summary>
	private readonly object _cacheLock;

	/// <summary>
	/// Public, so separate instances can still be made, each with its own cache beside the shared
	/// Instance.
	/// </summary>
	public FormFontFixer()
	{
		_conversionCache = new Dictionary<Font, Font>();
		_fontReplaceList = new List<string> { "Microsoft Sans Serif", "Tahoma" };
		_cacheLock = new object();

		// The default MessageBoxFont can be null
		_defaultFont = SystemFonts.MessageBoxFont ?? 
		    throw new UnreachableException("MessageBoxFont could not be loaded");
	}

	/// <summary>
	/// This allows callers to fix the font's of the specified form only.
	/// Please note that this is not recursive.
	/// </summary>
	/// <param name="form"></param>
	public void Fix(Control form)
	{
		foreach (Control control in form.Controls)
		{
			// This first lookup runs outside the lock; the second lookup under the lock keeps two
			// callers from adding the same key.
			if (_conversionCache.TryGetValue(control.Font, out var cachedFont))
			{
				control.Font = cachedFont;
			}
			else
			{
				// Lock the cache and check if we need to add the value
				lock (_cacheLock)
				{
					if (_conversionCache.TryGetValue(control.Font, out cachedFont))
					{
						control.Font = cachedFont;
						continue;
					}
					
					var suggestedFont = SuggestedFont(control.Font);
					// Fonts that need no change are never cached, so they are evaluated again on
					// each call.
					if (suggestedFont != control.Font)
					{
						_conversionCache.Add(control.Font, suggestedFont);
						control.Font = suggestedFont;
					}
				}
			}
		}
	}

	/// <summary>
	/// Looks at a font and returns a suggested replacement.
	/// </summary>
	/// <param name="font"></param>
	/// <returns></returns>
	private Font SuggestedFont(Font font)
	{
		// do we need to replace this font?
		if (_fontReplaceList.IndexOf(font.Name) > -1)
		{
			// ok this is font that we have to play with....
			// do the sizes and Style match up?
			bool hasRightSize = true;
			// Only a regular 8 to 9 point font, with 8 itself excluded, is swapped for the system
			// font as it is.
			bool hasRightStyle = true;

			// if size is >8 and <=9 then OK
			if (font.Size <= 8.0 || font.Size > 9)
				hasRightSize = false;

			// check styles...
			if (font.Bold || font.Italic || font.Underline ||
				font.Strikeout)
				hasRightStyle = false;

			// if size and style are OK
			if (hasRightSize && hasRightStyle)
				return _defaultFont;
			else
			{
				// create a font style
				FontStyle style = FontStyle.Regular;

				// if we have right style, just use regular,
				// if not use modified version
				if (hasRightStyle == false)
				{
					// Bold, italic, underline and strikeout carry over onto the system font
					// family.
					if (font.Italic)
						style |= FontStyle.Italic;
					if (font.Strikeout)
						style |= FontStyle.Strikeout;
					if (font.Underline)
						style |= FontStyle.Underline;
					if (font.Bold)
						style |= FontStyle.Bold;
				}
				// do the size next
				float size = _defaultFont.SizeInPoints;
				// An out-of-range size is kept, so a 12 point Tahoma becomes a 12 point system
				// font.
				if (!hasRightSize)
					size = font.SizeInPoints;

				return new Font(_defaultFont.Name, size, style, GraphicsUnit.Point);

			}
		}
		else
			return font;
	}
}
