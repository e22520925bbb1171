using System;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Media;
using PriraTor.Windows.Native;
using PriraTor.Windows.Wpf.Extensions;
using PriraTor.Windows.WinForms;
using Size = System.Windows.Size;

namespace PriraTor.Windows.Wpf;

// WindowUtil
//
// Contains a collection of helper methods to manage unit conversions made during
// window positional calculations.  This is the glue that holds the WinForm and
// WPF worlds together when positioning and showing windows.  The public methods
// are intended to be a replacement for the methods in WinFormWindow.

public static class WindowUtil
{
	private static Rect ConvertRectangleToRect(System.Drawing.Rectangle value)
	{
		return new Rect(value.X, value.Y, value.Width, value.Height);
	}

	private static Rect GetWindowBoundsByHandle(Visual visual, nint window_handle)
	{
		var window_bounds = ConvertRectangleToRect(Win32Window.GetFormRectangle(window_handle));
		return UnitConverter.ConvertPixelsToDips(visual, window_bounds);
	}

	public static Rect GetScreenWorkingArea(Visual visual, nint window_handle)
	{
		var screen_bounds = ConvertRectangleToRect(Screen.FromHandle(window_handle).WorkingArea);
		return UnitConverter.ConvertPixelsToDips(visual, screen_bounds);
	}

	private static Rect PositionOnScreen(Visual visual, Rect window_bounds, bool allow_resize)
	{
		var converted = UnitConverter.ConvertDipsToPixels(visual, window_bounds).ToRectangle();
		// A fixed-size window passes its own size as the minimum so repositioning cannot shrink
		// it.
		System.Drawing.Size? min = allow_resize ? default : converted.Size;
		// Clamping runs in pixels, so both ways go through the visual's DPI and rounding.
		var result = WinFormWindow.PositionOnScreen(converted, min);
		return UnitConverter.ConvertPixelsToDips(visual, ConvertRectangleToRect(result));
	}

	public static bool? ShowDialog(Window window, WindowHelper window_helper, IWin32Window owner = null)
	{
		return ShowDialog(window, window_helper, owner != null ? owner.Handle : IntPtr.Zero);
	}

	public static bool? ShowDialog(Window window, WindowHelper window_helper, nint owner_window_handle)
	{
		// Set the parent when it's actually non-null
		// and don't set it when it's null or IntPtr.Zero
		if (owner_window_handle != IntPtr.Zero)
		{
			window_helper.SetOwner(owner_window_handle);
		}

		return window.ShowDialog();
	}

	public static bool? PositionAndShowDialog(Window window, IWindowPositionStore store, IWin32Window owner = null, WindowStartPositions start_position = WindowStartPositions.NotDefined)
	{
		return PositionAndShowDialog(window, store, owner != null ? owner.Handle : IntPtr.Zero, start_position);
	}

	public static bool? PositionAndShowDialog(Window window, IWindowPositionStore store, nint owner_window_handle, WindowStartPositions start_position = WindowStartPositions.NotDefined)
	{
		var window_helper = new WindowHelper(window);
		// The saved position is applied before the modal loop starts, and saving happens only
		// after it returns.
		PositionSavedWindow(store, window, window_helper, owner_window_handle, start_position);

		var result = ShowDialog(window, window_helper, owner_window_handle);

		SaveWindowPosition(window, window_helper, store);

		return result;
	}

	public static void PositionSavedWindow(IWindowPositionStore store, Window window, WindowHelper window_helper, IWin32Window owner = null, WindowStartPositions start_position = WindowStartPositions.NotDefined)
	{
		PositionSavedWindow(store, window, window_helper, owner != null ? owner.Handle : IntPtr.Zero, start_position);
	}

	public static void PositionSavedWindow(IWindowPositionStore store, Window window, WindowHelper window_helper, nint owner_window_handle, WindowStartPositions start_position = WindowStartPositions.NotDefined, Size? override_size = default)
	{
		// If anything goes wrong we don't want to blow the screen up.
		try
		{
			var desktop_bounds = window_helper.GetDesktopBounds();
			var position = store.Load(WindowState.Normal, desktop_bounds, window_helper.CanResize());

			// Any saved bounds, or no override given, resets the override to Size.Empty so
			// OverrideSize leaves the size alone.
			if (!position.Bounds.IsEmptyOrZeroArea() || !override_size.HasValue)
			{
				// Only override the size when nothing was saved and a size was given
				override_size = Size.Empty;
			}

			PositionWindow(window, window_helper, owner_window_handle, start_position, position.Bounds, Rect.Empty, position.State, override_size!.Value);
		}
		catch (Exception)
		{
			// Ignore exceptions
		}
	}

	public static void PositionWindow(Window current_window, WindowHelper window_helper, IWin32Window owner, WindowStartPositions start_position, Rect saved_position, Rect manual_position, WindowState window_state, Size override_size)
	{
		PositionWindow(current_window, window_helper, owner != null ? owner.Handle : IntPtr.Zero, start_position, saved_position, manual_position, window_state, override_size);
	}

	public static void PositionWindow(Window current_window, WindowHelper window_helper, nint owner_window_handle, WindowStartPositions start_position, Rect saved_position, Rect manual_position, WindowState window_state, Size override_size)
	{
		// If anything goes wrong we don't want to blow the screen up.
		try
		{
			var end_result = saved_position;

			// Saved bounds, when present, always take precedence over the start position.
			if (end_result.IsEmptyOrZeroArea())
			{
				// The position we're saving is empty, so we need to default to something sane.
				switch (start_position)
				{
					case WindowStartPositions.Manual:
						end_result = manual_position;
						break;

					case WindowStartPositions.CenterParent:
						if (owner_window_handle != IntPtr.Zero)
						{
							// The override size is applied before centering so the result is
							// centered with its final size.
							var overridden_bounds = OverrideSize(window_helper.GetDesktopBounds(), override_size);
							var parent_bounds = GetWindowBoundsByHandle(current_window, owner_window_handle);
							end_result = overridden_bounds.CenterWithin(parent_bounds);
						}
						else
						{
							// With no owner handle, WPF is left to center on its owner, but only
							// before the window is first shown.
							if (current_window.Visibility != Visibility.Visible)
							{
								current_window.WindowStartupLocation = WindowStartupLocation.CenterOwner;
							}
						}

						break;

					case WindowStartPositions.CenterScreen:
						var current_window_handle = window_helper.GetWindowHandle();
						// With no owner, the working area comes from the screen holding this
						// window's own handle.
						var screen_working_area =
							owner_window_handle != IntPtr.Zero
								? GetScreenWorkingArea(current_window, owner_window_handle)
								: GetScreenWorkingArea(current_window, current_window_handle);
						end_result = OverrideSize(window_helper.GetDesktopBounds(), override_size).CenterWithin(screen_working_area);
						break;

					case WindowStartPositions.NotDefined:
					case WindowStartPositions.StaggeredParent:
				    default:
						if (owner_window_handle != IntPtr.Zero)
						{
							var parent_bounds = GetWindowBoundsByHandle(current_window, owner_window_handle);
							end_result = window_helper.GetDesktopBounds();
							end_result = OverrideSize(end_result, override_size);
							// Offsets the window by one caption height right and down from the
							// parent's top-left, converted to DIPs.
							end_result.X = parent_bounds.Left + UnitConverter.ConvertPixelsToDipsX(current_window, SystemInformation.CaptionHeight);
							end_result.Y = parent_bounds.Top + UnitConverter.ConvertPixelsToDipsY(current_window, SystemInformation.CaptionHeight);
						}

						break;
				}
			}

			// Make sure we got something valid
			if (!end_result.IsEmptyOrZeroArea())
			{
				// Normalize the bounds.  If this is a new window without any actual location
				// and size has been explicitly overridden initially, the width and height may be zero.
				// Normalize it to what the actual bounds of the screen is.
				if (end_result.Width == 0.0 && end_result.Height == 0.0)
				{
					// The width and height of the window may not be initialized.
					// Use whatever new bounds could be determined to normalize whatever
					// the default size of the window is.
					end_result.Size = window_helper.GetDesktopBounds().Size;
				}

				// Convert the bounds to pixels and make sure it's visible on a screen.
				// If not, position it appropriately on one.
				end_result = PositionOnScreen(current_window, end_result, window_helper.CanResize());


				// WindowStartupLocation can only be set before the window is shown, so it is
				// skipped for visible windows.
				if (current_window.Visibility != Visibility.Visible)
				{
					current_window.WindowStartupLocation = WindowStartupLocation.Manual;
				}

				// Set the position.  If we don't set WindowStartupLocation to Manual, the Left and Top
				// positioning will be ignored.  This is for initialization only, not for actual positioning.
				current_window.Left = end_result.Left;
				current_window.Top = end_result.Top;

				// A fixed-size window keeps its designed size and window state; only its position
				// is applied.
				if (window_helper.CanResize())
				{
					// Normalize the max sizes if the window is resizable.  If it's not, it needs to be the size it was designed for.
					current_window.Width = end_result.Width;
					current_window.Height = end_result.Height;
					current_window.WindowState = window_state;
				}
			}
		}
		catch (Exception)
		{
			// Ignore errors
		}
	}

	private static Rect OverrideSize(Rect bounds, Size size)
	{
		// A zero or negative part leaves that dimension unchanged, so Size.Empty changes nothing.
		if (size.Width > 0)
		{
			bounds.Width = size.Width;
		}

		if (size.Height > 0)
		{
			bounds.Height = size.Height;
		}

		return bounds;
	}

	public static void SaveWindowPosition(Window window, WindowHelper window_helper, IWindowPositionStore store)
	{
		var position = ExtractWindowPosition(window, window_helper);
		store.Save(position, window_helper.CanResize());
	}

	public static WindowPosition ExtractWindowPosition(Window window)
	{
		return ExtractWindowPosition(window, new WindowHelper(window));
	}

	public static WindowPosition ExtractWindowPosition(Window window, WindowHelper window_helper)
	{
		var position = new WindowPosition()
		{
			State = window.WindowState,
			Bounds = window.WindowState != WindowState.Normal && !double.IsInfinity(window.RestoreBounds.Width) ? window.RestoreBounds : window_helper.GetDesktopBounds()
		};

		return position;
	}
}
