/*
 * Geometry helpers for the WPF Rect: placing one rectangle in the middle of another, converting to
 * a whole-number drawing Rectangle, and testing for an empty or all-zero rect.
 */
using System;
using System.Windows;

namespace PriraTor.Windows.Wpf.Extensions;

// RectExtensions
//
// Extensions to the WPF Rect struct.

public static class RectExtensions
{
	public static Rect CenterWithin(this Rect rect, Rect outer_rect)
	{
		// Differences can be negative, so a larger rect overhangs equally, e.g. width 100 in an
		// outer width 80 at Left 0 gives X = -10.
		double x_difference = outer_rect.Width - rect.Width;
		double y_difference = outer_rect.Height - rect.Height;
		double calculated_x = outer_rect.Left + (x_difference / 2);
		double calculated_y = outer_rect.Top + (y_difference / 2);

		return new Rect(calculated_x, calculated_y, rect.Width, rect.Height);
	}

	public static System.Drawing.Rectangle ToRectangle(this Rect value)
	{
		return new System.Drawing.Rectangle
		(
			Convert.ToInt32(Math.Truncate(value.X)),
			Convert.ToInt32(Math.Truncate(value.Y)),
			Convert.ToInt32(Math.Truncate(value.Width)),
			Convert.ToInt32(Math.Truncate(value.Height))
		);
	}

	public static bool IsEmptyOrZeroArea(this Rect value)
	{
		return value.IsEmpty || (value.X == 0.0 && value.Y == 0.0 && value.Width == 0.0 && value.Height == 0.0);
	}
}
