/*
 * Converts lengths between WPF device-independent units at 96 per inch, inches, device pixels and
 * twips, reading the monitor DPI of the given visual on each call. Pixel and twip results are
 * rounded to whole integers. The Rect overloads convert X, Y, Width and Height separately through
 * the per-axis methods.
 */
using System;
using System.Windows;
using System.Windows.Media;
using PriraTor.Windows.Wpf.Extensions;

namespace PriraTor.Windows.Wpf;

// UnitConverter
//
// Provides a way to convert Devices Independent Pixels to other units and vice-versa.  WPF uses DIPs
// as its default unit of length for many things where SI units should be used.

public static class UnitConverter
{
	private const int DIPS_PER_INCH = 96;
	/// <summary>
	/// Fixed at 15 per pixel, which equals 1440 twips per inch only at 96 pixels per inch.
	/// </summary>
	private const int TWIPS_PER_PIXEL = 15;

	private static DpiScale GetDpi(Visual visual)
	{
		return VisualTreeHelper.GetDpi(visual);
	}

	public static double ConvertDipsToInches(Visual visual, double value)
	{
		return value / DIPS_PER_INCH;
	}

	public static double ConvertInchesToDips(Visual visual, double value)
	{
		return value * DIPS_PER_INCH;
	}

	public static int ConvertDipsToPixelsX(Visual visual, double value)
	{
		double dpi = GetDpi(visual).PixelsPerInchX;
		// e.g. 100 DIPs at 144 dpi gives 100 * 144 / 96 = 150 pixels; Convert.ToInt32 rounds to
		// nearest, halves to even.
		return Convert.ToInt32(value * dpi / DIPS_PER_INCH);
	}

	public static int ConvertDipsToPixelsY(Visual visual, double value)
	{
		double dpi = GetDpi(visual).PixelsPerInchY;
		return Convert.ToInt32(value * dpi / DIPS_PER_INCH);
	}

	public static Rect ConvertDipsToPixels(Visual visual, Rect value)
	{
		return new Rect
		{
			X = ConvertDipsToPixelsX(visual, value.X),
			Y = ConvertDipsToPixelsY(visual, value.Y),
			Width = ConvertDipsToPixelsX(visual, value.Width),
			Height = ConvertDipsToPixelsY(visual, value.Height)
		};
	}

	public static int ConvertDipsToTwipsX(Visual visual, double value)
	{
		double dpi = GetDpi(visual).PixelsPerInchX;
		// e.g. 10 DIPs at 120 dpi gives 10 * 120 * 15 / 96 = 187.5, rounded to 188.
		return Convert.ToInt32(value * dpi * TWIPS_PER_PIXEL / DIPS_PER_INCH);
	}

	public static int ConvertDipsToTwipsY(Visual visual, double value)
	{
		double dpi = GetDpi(visual).PixelsPerInchY;
		return Convert.ToInt32(value * dpi * TWIPS_PER_PIXEL / DIPS_PER_INCH);
	}

	public static Rect ConvertDipsToTwips(Visual visual, Rect value)
	{
		return new Rect
		{
			X = ConvertDipsToTwipsX(visual, value.X),
			Y = ConvertDipsToTwipsY(visual, value.Y),
			Width = ConvertDipsToTwipsX(visual, value.Width),
			Height = ConvertDipsToTwipsY(visual, value.Height)
		};
	}

	public static double ConvertPixelsToDipsX(Visual visual, int value)
	{
		double dpi = GetDpi(visual).PixelsPerInchX;
		// This reverses the pixel conversion without rounding, e.g. 150 pixels at 144 dpi gives 96
		// / 144 * 150 = 100 DIPs.
		return (DIPS_PER_INCH / dpi) * Convert.ToDouble(value);
	}

	public static double ConvertPixelsToDipsY(Visual visual, int value)
	{
		double dpi = GetDpi(visual).PixelsPerInchY;
		return (DIPS_PER_INCH / dpi) * Convert.ToDouble(value);
	}

	public static Rect ConvertPixelsToDips(Visual visual, Rect value)
	{
		return new Rect
		{
			X = ConvertPixelsToDipsX(visual, Convert.ToInt32(value.X)),
			Y = ConvertPixelsToDipsY(visual, Convert.ToInt32(value.Y)),
			Width = ConvertPixelsToDipsX(visual, Convert.ToInt32(value.Width)),
			Height = ConvertPixelsToDipsY(visual, Convert.ToInt32(value.Height))
		};
	}

	public static int ConvertTwipsToPixels(int value)
	{
		// Integer division truncates, e.g. 29 twips gives 1 pixel.
		return value / TWIPS_PER_PIXEL;
	}

	public static Rect ConvertTwipsToPixels(Rect value)
	{
		return new Rect
		{
			X = ConvertTwipsToPixels(Convert.ToInt32(value.X)),
			Y = ConvertTwipsToPixels(Convert.ToInt32(value.Y)),
			Width = ConvertTwipsToPixels(Convert.ToInt32(value.Width)),
			Height = ConvertTwipsToPixels(Convert.ToInt32(value.Height))
		};
	}
}
