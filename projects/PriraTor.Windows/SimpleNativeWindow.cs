using System;
using System.Windows.Forms;
using PriraTor.Windows.Native;

namespace PriraTor.Windows;

// SimpleNativeWindow
//
// Provides a simple IWin32Window implementation.  Useful for when you need an IWin32Window
// wrapper around an existing IWin32Window or only have an IntPtr to a window.

public class SimpleNativeWindow : IWin32Window
{
	/// <summary>
	/// Zero stands for no window; NoWindow and FromHandleOrEmpty return such an instance.
	/// </summary>
	public nint Handle { get; }

	public SimpleNativeWindow(nint window_handle)
	{
		Handle = window_handle;
	}

	/// <summary>
	/// Returns null for a zero handle, letting callers tell "no window" apart from a real one.
	/// </summary>
	public static SimpleNativeWindow FromHandleOrNull(nint window_handle)
	{
		if (window_handle != IntPtr.Zero)
		{
			return new SimpleNativeWindow(window_handle);
		}

		return null;
	}

	/// <summary>
	/// Never returns null; a zero handle yields a wrapper whose Handle is zero.
	/// </summary>
	public static SimpleNativeWindow FromHandleOrEmpty(nint window_handle)
	{
		if (window_handle != IntPtr.Zero)
		{
			return new SimpleNativeWindow(window_handle);
		}

		return NoWindow();
	}

	/// <summary>
	/// If no window is active, the result wraps a zero handle instead of being null.
	/// </summary>
	public static SimpleNativeWindow FromActiveWindow()
	{
		var window_handle = UnsafeNativeMethods.GetActiveWindow();
		return FromHandleOrEmpty(window_handle);
	}

	/// <summary>
	/// A zero handle falls back to the active window, which itself may be zero.
	/// </summary>
	public static SimpleNativeWindow FromHandleOrActive(nint window_handle)
	{
		// ReSharper disable once ConvertIfStatementToNullCoalescingExpression
		var result = FromHandleOrNull(window_handle);

		if (result == null)
		{
			result = FromActiveWindow();
		}

		return result;
	}

	public static IWin32Window UnsureOwner()
	{
		return FromActiveWindow();
	}

	public static SimpleNativeWindow NoWindow()
	{
		return new SimpleNativeWindow(IntPtr.Zero);
	}
}
