using System;
using System.Windows;
using System.Windows.Interop;

namespace PriraTor.Windows.Wpf;

// WindowHelper
//
// This is a wrapper around WPF windows.  It contains several methods intended to minimize
// or remove the wpf/winform co-mingling issues.

public class WindowHelper
{
	public Window Window { get; }
	private WindowInteropHelper InteropHelper { get; }

	public WindowHelper(Window window)
	{
		Window = window ?? throw new ArgumentNullException(nameof(window));
		InteropHelper = new WindowInteropHelper(window);
		// Forces the native handle to exist now so that the owner and handle can be used before
		// the window is shown.
		InteropHelper.EnsureHandle();
	}

	public bool CanResize()
	{
		// Only the two resizable modes count; minimize-only windows are treated as fixed size.
		switch (Window.ResizeMode)
		{
			case ResizeMode.CanResize:
			case ResizeMode.CanResizeWithGrip:
				return true;

			case ResizeMode.NoResize:
			case ResizeMode.CanMinimize:
			default:
				return false;
		}
	}

	public Rect GetDesktopBounds()
	{
		// Left, Top, Width and Height are in DIPs and may be NaN before layout has set them.
		return new Rect
		{
			X = Window.Left,
			Y = Window.Top,
			Width = Window.Width,
			Height = Window.Height
		};
	}

	public void SetOwner(nint window_handle)
	{
		InteropHelper.Owner = window_handle;
	}

	public nint GetWindowHandle()
	{
		return InteropHelper.EnsureHandle();
	}
}
